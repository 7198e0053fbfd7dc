/*
 * Adds access to the collection's underlying font set and a family getter that returns the newer
 * family interface. The four base members are declared again first, in base order, because COM
 * interop lays out vtable slots only from the members this interface declares.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("53585141-D9F8-4095-8321-D73CF6BD116C")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontCollection1 : global::Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetFontFamilyCount();
        void GetFontFamily(uint index, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFamily fontFamily);
        unsafe void FindFamilyName(global::Windows.Win32.Foundation.PCWSTR familyName, out uint index, global::Windows.Win32.Foundation.BOOL* exists);
        void GetFontFromFontFace(global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFont font);
        /// <summary>
        /// Returns the font set behind the collection's families.
        /// </summary>
        void GetFontSet(out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontSet fontSet);
        /// <summary>
        /// Uses the same index rules as the earlier GetFontFamily but sits in a later slot and
        /// returns IDWriteFontFamily1.
        /// </summary>
        void GetFontFamily(uint index, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFamily1 fontFamily);
    }
}
