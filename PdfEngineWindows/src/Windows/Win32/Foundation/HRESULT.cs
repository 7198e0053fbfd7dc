#pragma warning disable

namespace Windows.Win32.Foundation;

/// <summary>
/// A COM status code: negative values are failures, zero and positive values are successes
/// (S_FALSE, 1, is a success too).
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{Value}")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal readonly partial struct HRESULT
{
    internal readonly int Value;

    internal HRESULT(int value) => this.Value = value;

    public static implicit operator int(HRESULT value) => value.Value;

    public static explicit operator HRESULT(int value) => new HRESULT(value);

    internal bool Succeeded => this.Value >= 0;

    internal bool Failed => this.Value < 0;

    /// <summary>
    /// Returns the value unchanged on success, so a call can be checked and its result kept in one
    /// expression. On failure the runtime maps the code to its matching exception type.
    /// </summary>
    internal HRESULT ThrowOnFailure(nint errorInfo = default)
    {
        global::System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(this.Value, errorInfo);
        return this;
    }
}
