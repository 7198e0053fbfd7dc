#pragma warning disable

namespace Windows.Win32;

/// <summary>
/// Fixed-length native arrays embedded in structs. InlineArray lays the elements out back to back
/// with no header, so the struct is exactly Length elements wide, as the native array is.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[global::System.Runtime.CompilerServices.InlineArray(32)]
internal partial struct __char_32
{
    private char _0;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[global::System.Runtime.CompilerServices.InlineArray(6)]
internal partial struct __float_6
{
    private float _0;
}
