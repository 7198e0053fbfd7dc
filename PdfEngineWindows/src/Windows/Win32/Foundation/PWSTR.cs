#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// A pointer to a writable UTF-16 buffer that a native method fills. The caller sizes and owns
/// the buffer; nothing is freed through this type.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{" + nameof(Value) + "}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal unsafe readonly partial struct PWSTR
{
    internal readonly char* Value;

    internal PWSTR(char* value) => this.Value = value;

    public static implicit operator PWSTR(char* value) => new PWSTR(value);
}
