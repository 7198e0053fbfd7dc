#pragma warning disable

namespace Windows.Win32.Graphics.Dxgi.Common;

/// <summary>Resource data formats; the numbers are the DXGI values and must not be renumbered.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum DXGI_FORMAT
{
    /// <summary>Four 8-bit channels in memory order blue, green, red, alpha.</summary>
    DXGI_FORMAT_B8G8R8A8_UNORM = 87,
}
