/*
 * Gives a GDI device context handle its own type over an nint, widening to nint implicitly and
 * coming back only by an explicit cast.
 */
#pragma warning disable

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HDC
{
    internal readonly nint Value;

    internal HDC(nint value) => this.Value = value;

    public static implicit operator nint(HDC value) => value.Value;

    public static explicit operator HDC(nint value) => new HDC(value);
}
