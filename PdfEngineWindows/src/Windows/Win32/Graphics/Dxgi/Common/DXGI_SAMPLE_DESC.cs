/*
 * Multisample count and quality pair; field order and uint widths fix its native layout.
 */
namespace Windows.Win32.Graphics.Dxgi.Common
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal struct DXGI_SAMPLE_DESC
    {
        internal uint Count;
        internal uint Quality;
    }
}
