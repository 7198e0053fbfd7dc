/*
 * Holds a window handle as a pointer-sized integer: it widens to nint implicitly, while an nint
 * becomes an HWND only through an explicit cast.
 */
#pragma warning disable

namespace Windows.Win32.Foundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HWND
{
    internal readonly nint Value;

    internal HWND(nint value) => this.Value = value;

    public static implicit operator nint(HWND value) => value.Value;

    public static explicit operator HWND(nint value) => new HWND(value);
}
