#pragma warning disable

namespace Windows.Win32.System.Com;

/// <summary>The execution contexts a class object may be created in; the values combine as flags.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum CLSCTX : uint
{
    /// <summary>A DLL loaded into the caller's process.</summary>
    CLSCTX_INPROC_SERVER = 0x00000001,
}
