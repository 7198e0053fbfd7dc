/*
 * Lists the font families of a DirectWrite collection by zero-based index and maps a font face
 * back to the font it came from.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("A84CEE02-3EEA-4EEE-A827-87C1A02A0FCC")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontCollection
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetFontFamilyCount();
        /// <summary>
        /// index must be below GetFontFamilyCount(). For a count of 3, the valid values are 0, 1
        /// and 2.
        /// </summary>
        void GetFontFamily(uint index, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFamily fontFamily);

        /// <summary>
        /// index is meaningful only when exists comes back nonzero.
        /// </summary>
        unsafe void FindFamilyName(global::Windows.Win32.Foundation.PCWSTR familyName, out uint index, global::Windows.Win32.Foundation.BOOL* exists);

        void GetFontFromFontFace(global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFont font);
    }
}
