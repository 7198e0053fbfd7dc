#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// A length-prefixed COM string: Value points at the first character and the byte length sits
/// in the four bytes before it. Allocation and freeing belong to SysAllocString/SysFreeString,
/// never to this struct.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{" + nameof(Value) + "}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal unsafe readonly partial struct BSTR
{
    internal readonly char* Value;

    internal BSTR(char* value) => this.Value = value;

    public static implicit operator nint(BSTR value) => (nint)value.Value;

    public static explicit operator BSTR(nint value) => new BSTR((char*)value);
}
