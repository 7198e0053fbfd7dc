using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.DirectWrite;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("5E7FA7CA-DDE3-424C-89F0-9FCD6FED58CD")]
[SupportedOSPlatform("windows10.0.10240")]
internal interface IDWriteFontFaceReference
{
    void CreateFontFace(out IDWriteFontFace3 fontFace);

    void CreateFontFaceWithSimulations(DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, out IDWriteFontFace3 fontFace);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    BOOL Equals(IDWriteFontFaceReference fontFaceReference);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    uint GetFontFaceIndex();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    DWRITE_FONT_SIMULATIONS GetSimulations();

    void GetFontFile(out IDWriteFontFile fontFile);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    ulong GetLocalFileSize();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    ulong GetFileSize();

    unsafe void GetFileTime(FILETIME* lastWriteTime);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    DWRITE_LOCALITY GetLocality();

    void EnqueueFontDownloadRequest();

    void EnqueueCharacterDownloadRequest(PCWSTR characters, uint characterCount);

    void EnqueueGlyphDownloadRequest([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices, uint glyphCount);

    void EnqueueFileFragmentDownloadRequest(ulong fileOffset, ulong fragmentSize);
}
