#pragma warning disable

using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com
{
    /// <summary>
    /// Next and Skip keep their HRESULT: S_FALSE, a success, means fewer items remained than were
    /// asked for, and the caller needs that to stop enumerating.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("00000101-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IEnumString
    {
        /// <summary>Each string returned in rgelt is allocated by the enumerator and freed with CoTaskMemFree.</summary>
        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe HRESULT Next(uint celt, PWSTR* rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched);

        [global::System.Runtime.InteropServices.PreserveSig]
        HRESULT Skip(uint celt);

        void Reset();

        void Clone(out IEnumString ppenum);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("00000100-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IEnumUnknown
    {
        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe HRESULT Next(uint celt, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = global::System.Runtime.InteropServices.UnmanagedType.IUnknown, SizeParamIndex = 0), global::System.Runtime.InteropServices.Out] object[] rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched);

        [global::System.Runtime.InteropServices.PreserveSig]
        HRESULT Skip(uint celt);

        void Reset();

        void Clone(out IEnumUnknown ppenum);
    }

    /// <summary>Receives errors a property bag meets while reading; EXCEPINFO has the same layout as the native one.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("3127CA40-446E-11CE-8135-00AA004BB851")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IErrorLog
    {
        unsafe void AddError(PCWSTR pszPropName, global::System.Runtime.InteropServices.ComTypes.EXCEPINFO* pExcepInfo);
    }

    /// <summary>A byte count and a pointer: eight bytes on 32-bit processes, sixteen on 64-bit ones.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct BLOB
    {
        internal uint cbSize;

        internal byte* pBlobData;
    }
}
