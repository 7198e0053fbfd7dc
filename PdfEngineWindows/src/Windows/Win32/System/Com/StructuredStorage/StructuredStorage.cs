#pragma warning disable

using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com.StructuredStorage
{
    /// <summary>
    /// Encoder options for a WIC frame. The VARIANT arguments are taken as raw pointers: they are
    /// arrays of cProperties native VARIANTs, which the caller lays out itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("22F55882-280B-11D0-A8A9-00A0C90C2004")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IPropertyBag2
    {
        unsafe void Read(uint cProperties, PROPBAG2* pPropBag, IErrorLog pErrLog, void* pvarValue, HRESULT* phrError);

        unsafe void Write(uint cProperties, PROPBAG2* pPropBag, void* pvarValue);

        void CountProperties(out uint pcProperties);

        unsafe void GetPropertyInfo(uint iProperty, uint cProperties, PROPBAG2* pPropBag, out uint pcProperties);

        void LoadObject(PCWSTR pstrName, uint dwHint, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkObject, IErrorLog pErrLog);
    }

    /// <summary>
    /// vt is a VARTYPE and cfType a clipboard format, both 16-bit, so they share one 32-bit slot
    /// between dwType and dwHint.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct PROPBAG2
    {
        internal uint dwType;

        internal ushort vt;

        internal ushort cfType;

        internal uint dwHint;

        internal PWSTR pstrName;

        internal global::System.Guid clsid;
    }

    /// <summary>
    /// A tagged value: the VARTYPE in vt says which member of the union is live. Only the members
    /// that fix the union's size are declared; a 64-bit integer sets its eight-byte alignment and the
    /// BLOB (count plus pointer) makes it sixteen bytes wide in 64-bit processes, so the struct is 16
    /// bytes on 32-bit and 24 on 64-bit, as natively. Values that own memory are released with
    /// PropVariantClear.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct PROPVARIANT
    {
        internal ushort vt;

        internal ushort wReserved1;

        internal ushort wReserved2;

        internal ushort wReserved3;

        internal _Anonymous_e__Union Anonymous;

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        internal partial struct _Anonymous_e__Union
        {
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            internal long hVal;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            internal BLOB blob;
        }
    }
}
