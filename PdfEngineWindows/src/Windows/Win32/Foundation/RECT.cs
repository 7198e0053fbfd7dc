#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// Edges in the order left, top, right, bottom, as native code reads them through a pointer; right
/// and bottom are exclusive.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial struct RECT
{
    internal int left;

    internal int top;

    internal int right;

    internal int bottom;
}
