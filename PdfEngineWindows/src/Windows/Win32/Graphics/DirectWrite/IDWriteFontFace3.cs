using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;

namespace Windows.Win32.Graphics.DirectWrite;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("D37D7598-09BE-4222-A236-2081341CC1F2")]
[SupportedOSPlatform("windows10.0.10240")]
internal interface IDWriteFontFace3 : IDWriteFontFace2
{
    [MethodImpl(MethodImplOptions.PreserveSig)]
    new DWRITE_FONT_FACE_TYPE GetType();

    new void GetFiles(ref uint numberOfFiles, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IDWriteFontFile[]? fontFiles);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new uint GetIndex();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new DWRITE_FONT_SIMULATIONS GetSimulations();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new BOOL IsSymbolFont();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe void GetMetrics(DWRITE_FONT_METRICS* fontFaceMetrics);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new ushort GetGlyphCount();

    new unsafe void GetDesignGlyphMetrics([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices, uint glyphCount, DWRITE_GLYPH_METRICS* glyphMetrics, BOOL isSideways);

    new void GetGlyphIndices([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] codePoints, uint codePointCount, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[]? glyphIndices);

    new unsafe void TryGetFontTable(uint openTypeTableTag, void** tableData, out uint tableSize, void** tableContext, BOOL* exists);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe void ReleaseFontTable(void* tableContext);

    new unsafe void GetGlyphRunOutline(float emSize, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ushort[] glyphIndices, [Optional] float* glyphAdvances, [Optional] DWRITE_GLYPH_OFFSET* glyphOffsets, uint glyphCount, BOOL isSideways, BOOL isRightToLeft, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void GetRecommendedRenderingMode(float emSize, float pixelsPerDip, DWRITE_MEASURING_MODE measuringMode, IDWriteRenderingParams renderingParams, DWRITE_RENDERING_MODE* renderingMode);

    new unsafe void GetGdiCompatibleMetrics(float emSize, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_FONT_METRICS* fontFaceMetrics);

    new unsafe void GetGdiCompatibleGlyphMetrics(float emSize, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] ushort[] glyphIndices, uint glyphCount, DWRITE_GLYPH_METRICS* glyphMetrics, BOOL isSideways);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe void GetMetrics(DWRITE_FONT_METRICS1* fontMetrics);

    new unsafe void GetGdiCompatibleMetrics(float emSize, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_FONT_METRICS1* fontMetrics);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe void GetCaretMetrics(DWRITE_CARET_METRICS* caretMetrics);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe HRESULT GetUnicodeRanges(uint maxRangeCount, [Optional] DWRITE_UNICODE_RANGE* unicodeRanges, out uint actualRangeCount);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new BOOL IsMonospacedFont();

    new void GetDesignGlyphAdvances(uint glyphCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] glyphIndices, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] int[]? glyphAdvances, BOOL isSideways);

    new unsafe void GetGdiCompatibleGlyphAdvances(float emSize, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, BOOL isSideways, uint glyphCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] ushort[] glyphIndices, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] int[]? glyphAdvances);

    new void GetKerningPairAdjustments(uint glyphCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] glyphIndices, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] int[]? glyphAdvanceAdjustments);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new BOOL HasKerningPairs();

    new unsafe void GetRecommendedRenderingMode(float fontEmSize, float dpiX, float dpiY, [Optional] DWRITE_MATRIX* transform, BOOL isSideways, DWRITE_OUTLINE_THRESHOLD outlineThreshold, DWRITE_MEASURING_MODE measuringMode, DWRITE_RENDERING_MODE* renderingMode);

    new void GetVerticalGlyphVariants(uint glyphCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] nominalGlyphIndices, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[]? verticalGlyphIndices);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new BOOL HasVerticalGlyphVariants();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new BOOL IsColorFont();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new uint GetColorPaletteCount();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new uint GetPaletteEntryCount();

    new unsafe void GetPaletteEntries(uint colorPaletteIndex, uint firstEntryIndex, uint entryCount, DWRITE_COLOR_F* paletteEntries);

    new unsafe void GetRecommendedRenderingMode(float fontEmSize, float dpiX, float dpiY, [Optional] DWRITE_MATRIX* transform, BOOL isSideways, DWRITE_OUTLINE_THRESHOLD outlineThreshold, DWRITE_MEASURING_MODE measuringMode, IDWriteRenderingParams renderingParams, DWRITE_RENDERING_MODE* renderingMode, DWRITE_GRID_FIT_MODE* gridFitMode);

    void GetFontFaceReference(out IDWriteFontFaceReference fontFaceReference);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    unsafe void GetPanose(DWRITE_PANOSE* panose);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    DWRITE_FONT_WEIGHT GetWeight();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    DWRITE_FONT_STRETCH GetStretch();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    DWRITE_FONT_STYLE GetStyle();

    void GetFamilyNames(out IDWriteLocalizedStrings names);

    void GetFaceNames(out IDWriteLocalizedStrings names);

    unsafe void GetInformationalStrings(DWRITE_INFORMATIONAL_STRING_ID informationalStringID, out IDWriteLocalizedStrings informationalStrings, BOOL* exists);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    BOOL HasCharacter(uint unicodeValue);

    unsafe void GetRecommendedRenderingMode(float fontEmSize, float dpiX, float dpiY, [Optional] DWRITE_MATRIX* transform, BOOL isSideways, DWRITE_OUTLINE_THRESHOLD outlineThreshold, DWRITE_MEASURING_MODE measuringMode, IDWriteRenderingParams renderingParams, DWRITE_RENDERING_MODE1* renderingMode, DWRITE_GRID_FIT_MODE* gridFitMode);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    BOOL IsCharacterLocal(uint unicodeValue);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    BOOL IsGlyphLocal(ushort glyphId);

    unsafe void AreCharactersLocal(PCWSTR characters, uint characterCount, BOOL enqueueIfNotLocal, BOOL* isLocal);

    unsafe void AreGlyphsLocal([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices, uint glyphCount, BOOL enqueueIfNotLocal, BOOL* isLocal);
}
