#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// 0x00BBGGRR: red in the low byte, then green and blue; the high byte must be zero.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct COLORREF
{
    internal readonly uint Value;

    internal COLORREF(uint value) => this.Value = value;

    public static implicit operator uint(COLORREF value) => value.Value;

    public static explicit operator COLORREF(uint value) => new COLORREF(value);
}
