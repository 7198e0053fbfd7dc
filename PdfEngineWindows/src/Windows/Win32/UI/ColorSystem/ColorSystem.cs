#pragma warning disable

namespace Windows.Win32.UI.ColorSystem;

/// <summary>
/// Names a profile for OpenColorProfile: with dwType PROFILE_MEMBUFFER (2), pProfileData points at
/// the ICC bytes and cbDataSize is their length.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal unsafe partial struct PROFILE
{
    internal uint dwType;

    internal void* pProfileData;

    internal uint cbDataSize;
}

/// <summary>
/// The values are not sequential: each names a pixel layout by its bit pattern, so members must
/// keep exactly these numbers.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum BMFORMAT
{
    BM_RGBTRIPLETS = 0x0002,

    BM_CMYKQUADS = 0x0020,

    BM_GRAY = 0x0209,
}

/// <summary>
/// Progress callback for TranslateBitmapBits; returning false cancels the translation. The
/// arguments are the maximum and current scan line and the caller's callback data.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate global::Windows.Win32.Foundation.BOOL PBMCALLBACKFN(uint param0, uint param1, nint param2);
