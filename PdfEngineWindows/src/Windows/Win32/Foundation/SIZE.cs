/*
 * Pairs two 32-bit integers, laid out in memory in the order declared.
 */
#pragma warning disable

namespace Windows.Win32.Foundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial struct SIZE
{
    internal int cx;

    internal int cy;
}
