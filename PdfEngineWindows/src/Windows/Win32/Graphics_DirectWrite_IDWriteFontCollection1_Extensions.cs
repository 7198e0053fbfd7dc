/*
 * Looks up a font family by name in an IDWriteFontCollection1. The name string and the exists flag
 * are pinned for the one call, the name is passed as a PCWSTR, and index returns through an
 * ordinary out argument.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontCollection1_Extensions
{
    internal static unsafe void FindFamilyName(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection1 @this, string familyName, out uint index, out global::Windows.Win32.Foundation.BOOL exists)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* existsPointer = &exists)
        {
            fixed (char* familyNamePointer = familyName)
            {
                @this.FindFamilyName((global::Windows.Win32.Foundation.PCWSTR)familyNamePointer, out index, existsPointer);
            }
        }
    }
}
