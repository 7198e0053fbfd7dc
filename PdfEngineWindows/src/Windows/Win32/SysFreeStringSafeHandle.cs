#pragma warning disable

namespace Windows.Win32;

/// <summary>
/// Owns a BSTR returned by a native method and frees it with SysFreeString when released, so the
/// caller never frees the raw pointer itself.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal class SysFreeStringSafeHandle : global::System.Runtime.InteropServices.SafeHandle
{
    internal SysFreeStringSafeHandle()
        : base(default, true)
    {
    }

    internal SysFreeStringSafeHandle(nint preexistingHandle, bool ownsHandle = true)
        : base(default, ownsHandle)
    {
        this.SetHandle(preexistingHandle);
    }

    public override bool IsInvalid => this.handle == default;

    protected override bool ReleaseHandle()
    {
        // Marshal.FreeBSTR is SysFreeString from OleAut32, the allocator that handed out the string.
        global::System.Runtime.InteropServices.Marshal.FreeBSTR(this.handle);
        return true;
    }
}
