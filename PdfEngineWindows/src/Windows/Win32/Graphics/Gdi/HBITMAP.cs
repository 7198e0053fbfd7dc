/*
 * Gives a GDI bitmap handle its own type over an nint: it widens to nint implicitly, but an nint
 * needs an explicit cast to become one.
 */
#pragma warning disable

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HBITMAP
{
    internal readonly nint Value;

    internal HBITMAP(nint value) => this.Value = value;

    public static implicit operator nint(HBITMAP value) => value.Value;

    public static explicit operator HBITMAP(nint value) => new HBITMAP(value);
}
