namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class InlineArrayIndexerExtensions
{
    /// <summary>
    /// Returns the text up to the first NULL terminator.
    /// </summary>
    internal static global::System.ReadOnlySpan<char> SliceAtNull(this global::System.ReadOnlySpan<char> value)
    {
        // A span with no terminator is returned whole, so a fixed buffer filled to its last
        // character still yields all its text.
        int index = value.IndexOf('\0');
        if (index >= 0)
        {
            return value[..index];
        }

        return value;
    }
}
