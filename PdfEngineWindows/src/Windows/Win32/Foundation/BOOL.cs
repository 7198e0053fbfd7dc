#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// The Win32 BOOL is a 32-bit int, not the one-byte managed bool, so it is wrapped to keep struct
/// layouts and native signatures four bytes wide. Any nonzero value counts as true.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct BOOL
{
    internal readonly int Value;

    internal BOOL(int value) => this.Value = value;

    internal BOOL(bool value) => this.Value = value ? 1 : 0;

    public static implicit operator bool(BOOL value) => value.Value != 0;

    public static implicit operator BOOL(bool value) => new BOOL(value);
}
