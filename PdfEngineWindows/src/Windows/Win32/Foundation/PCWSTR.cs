#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// A pointer to a constant, NUL-terminated UTF-16 string. It does not own the characters, so the
/// memory it points at must stay pinned or otherwise alive for as long as the pointer is used.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{" + nameof(Value) + "}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal unsafe readonly partial struct PCWSTR
{
    internal readonly char* Value;

    internal PCWSTR(char* value) => this.Value = value;

    public static implicit operator PCWSTR(char* value) => new PCWSTR(value);
}
