/*
 * Byte-sized GDI font quality values whose members take implicit values 0 to 5 in declaration
 * order, so CLEARTYPE_QUALITY is 5.
 */
namespace Windows.Win32.Graphics.Gdi
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum FONT_QUALITY : byte
    {
        DEFAULT_QUALITY,
        DRAFT_QUALITY,
        PROOF_QUALITY,
        NONANTIALIASED_QUALITY,
        ANTIALIASED_QUALITY,
        CLEARTYPE_QUALITY,
    }
}
