/*
 * Finds a family name in an IDWriteFontCollection. The string is pinned and cast to PCWSTR, exists
 * is written through a pinned pointer, and index comes back through a direct out argument of the
 * interface method.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontCollection_Extensions
{
    internal static unsafe void FindFamilyName(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection @this, string familyName, out uint index, out global::Windows.Win32.Foundation.BOOL exists)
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
