#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D;
using Windows.Win32.Graphics.DirectWrite;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.ColorSystem;

namespace Windows.Win32;

/// <summary>
/// Every import is limited to System32 by DefaultDllImportSearchPaths, so a same-named DLL beside
/// the application or in the working directory is never loaded in place of the system one.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static partial class PInvoke
{
    internal static readonly Guid CLSID_WICImagingFactory = new Guid(0xCACAF262, 0x9370, 0x4615, 0xA1, 0x3B, 0x9F, 0x55, 0x39, 0xDA, 0x4C, 0x0A);

    internal static readonly Guid CLSID_MFMediaEngineClassFactory = new Guid(0xB44392DA, 0x499B, 0x446B, 0xA4, 0xCB, 0x00, 0x5F, 0xEA, 0xD0, 0xE6, 0xD5);

    internal static readonly Guid GUID_WICPixelFormat24bppBGR = new Guid(0x6FDDC324, 0x4E03, 0x4BFE, 0xB1, 0x85, 0x3D, 0x77, 0x76, 0x8D, 0xC9, 0x0C);

    internal static readonly Guid GUID_WICPixelFormat32bppBGRA = new Guid(0x6FDDC324, 0x4E03, 0x4BFE, 0xB1, 0x85, 0x3D, 0x77, 0x76, 0x8D, 0xC9, 0x0F);

    internal static readonly Guid GUID_WICPixelFormat32bppPBGRA = new Guid(0x6FDDC324, 0x4E03, 0x4BFE, 0xB1, 0x85, 0x3D, 0x77, 0x76, 0x8D, 0xC9, 0x10);

    internal static readonly Guid GUID_ContainerFormatBmp = new Guid(0x0AF1D87E, 0xFCFE, 0x4188, 0xBD, 0xEB, 0xA7, 0x90, 0x64, 0x71, 0xCB, 0xE3);

    internal static readonly Guid GUID_ContainerFormatPng = new Guid(0x1B7CFAF4, 0x713F, 0x473C, 0xBB, 0xCD, 0x61, 0x37, 0x42, 0x5F, 0xAE, 0xAF);

    internal static readonly Guid GUID_ContainerFormatJpeg = new Guid(0x19E4A5AA, 0x5662, 0x4FC5, 0xA0, 0xC0, 0x17, 0x58, 0x02, 0x8E, 0x10, 0x57);

    internal static readonly Guid GUID_ContainerFormatTiff = new Guid(0x163BCC30, 0xE2E9, 0x4F0B, 0x96, 0x1D, 0xA3, 0xE9, 0xFD, 0xB7, 0x88, 0xA3);

    internal static readonly Guid MF_MEDIA_ENGINE_CALLBACK = new Guid(0xC60381B8, 0x83A4, 0x41F8, 0xA3, 0xD0, 0xDE, 0x05, 0x07, 0x68, 0x49, 0xA9);

    internal static readonly Guid MF_MEDIA_ENGINE_VIDEO_OUTPUT_FORMAT = new Guid(0x5066893C, 0x8CF9, 0x42BC, 0x8B, 0x8A, 0x47, 0x22, 0x12, 0xE5, 0x27, 0x26);

    internal static readonly Guid MF_BYTESTREAM_CONTENT_TYPE = new Guid(0xFC358289, 0x3CB6, 0x460C, 0xA4, 0x24, 0xB6, 0x68, 0x12, 0x60, 0x37, 0x5A);

    [DllImport("d2d1.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.1")]
    internal static extern unsafe HRESULT D2D1CreateFactory(D2D1_FACTORY_TYPE factoryType, Guid* riid, [Optional] D2D1_FACTORY_OPTIONS* pFactoryOptions, [MarshalAs(UnmanagedType.IUnknown)] out object ppIFactory);

    /// <summary>
    /// Takes the options by nullable value so callers outside an unsafe context can pass null for
    /// the default options; a value is copied to a local and passed by its address.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    internal static unsafe HRESULT D2D1CreateFactory(D2D1_FACTORY_TYPE factoryType, in Guid riid, D2D1_FACTORY_OPTIONS? pFactoryOptions, out object ppIFactory)
    {
        D2D1_FACTORY_OPTIONS pFactoryOptionsLocal = pFactoryOptions ?? default;
        fixed (Guid* riidLocal = &riid)
            return D2D1CreateFactory(factoryType, riidLocal, pFactoryOptions.HasValue ? &pFactoryOptionsLocal : null, out ppIFactory);
    }

    [DllImport("DWrite.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.1")]
    internal static extern HRESULT DWriteCreateFactory(DWRITE_FACTORY_TYPE factoryType, in Guid iid, [MarshalAs(UnmanagedType.IUnknown)] out object factory);

    [DllImport("OLE32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HRESULT CoCreateInstance(in Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, CLSCTX dwClsContext, in Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

    [DllImport("MFPlat.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern HRESULT MFStartup(uint Version, uint dwFlags);

    [DllImport("MFPlat.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern HRESULT MFCreateAttributes(out IMFAttributes ppMFAttributes, uint cInitialSize);

    [DllImport("MFPlat.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.1")]
    internal static extern HRESULT MFCreateMFByteStreamOnStream(IStream pStream, out IMFByteStream ppByteStream);

    /// <summary>
    /// The stream copies the bytes, so the buffer only has to stay pinned for this call. A null
    /// result means the copy could not be allocated.
    /// </summary>
    [DllImport("SHLWAPI.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe IStream SHCreateMemStream([Optional] byte* pInit, uint cbInit);

    [SupportedOSPlatform("windows5.0")]
    internal static unsafe IStream SHCreateMemStream(ReadOnlySpan<byte> pInit)
    {
        fixed (byte* pInitLocal = pInit)
            return SHCreateMemStream(pInitLocal, (uint)pInit.Length);
    }

    /// <summary>Returns the profile handle, or zero on failure with the reason in GetLastError.</summary>
    [DllImport("mscms.dll", ExactSpelling = true, EntryPoint = "OpenColorProfileW", SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe nint OpenColorProfile(PROFILE* pProfile, uint dwDesiredAccess, uint dwShareMode, uint dwCreationMode);

    [DllImport("mscms.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL CloseColorProfile(nint hProfile);

    /// <summary>Returns the transform handle, or zero on failure with the reason in GetLastError.</summary>
    [DllImport("mscms.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe nint CreateMultiProfileTransform(nint* pahProfiles, uint nProfiles, uint* padwIntent, uint nIntents, uint dwFlags, uint indexPreferredCMM);

    [DllImport("mscms.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL DeleteColorTransform(nint hxform);

    /// <summary>
    /// A stride of zero means rows are packed to a DWORD boundary. The callback may be null, in
    /// which case ulCallbackData is ignored.
    /// </summary>
    [DllImport("mscms.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL TranslateBitmapBits(nint hColorTransform, void* pSrcBits, BMFORMAT bmInput, uint dwWidth, uint dwHeight, uint dwInputStride, void* pDestBits, BMFORMAT bmOutput, uint dwOutputStride, [Optional] PBMCALLBACKFN pfnCallBack, [Optional] nint ulCallbackData);

    /// <summary>
    /// pdwSize is the buffer size in bytes, not characters; on ERROR_INSUFFICIENT_BUFFER it receives
    /// the size needed. A null machine name means the local machine.
    /// </summary>
    [DllImport("mscms.dll", ExactSpelling = true, EntryPoint = "GetColorDirectoryW", SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL GetColorDirectory(PCWSTR pMachineName, PWSTR pBuffer, uint* pdwSize);
}
