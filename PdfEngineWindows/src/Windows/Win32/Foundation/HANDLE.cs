/*
 * Holds a native handle as a pointer-sized integer: it widens to nint implicitly, but an nint
 * becomes a HANDLE only through a written cast.
 */
#pragma warning disable

namespace Windows.Win32.Foundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HANDLE
{
    internal readonly nint Value;

    internal HANDLE(nint value) => this.Value = value;

    public static implicit operator nint(HANDLE value) => value.Value;

    public static explicit operator HANDLE(nint value) => new HANDLE(value);
}
