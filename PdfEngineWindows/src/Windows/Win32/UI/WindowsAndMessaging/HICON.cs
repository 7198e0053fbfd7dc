/*
 * Wraps a native icon handle as its own type: it converts to nint implicitly, but an nint must be
 * cast explicitly to become one.
 */
#pragma warning disable

namespace Windows.Win32.UI.WindowsAndMessaging;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HICON
{
    internal readonly nint Value;

    internal HICON(nint value) => this.Value = value;

    public static implicit operator nint(HICON value) => value.Value;

    public static explicit operator HICON(nint value) => new HICON(value);
}
