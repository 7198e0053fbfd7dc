/*
 * Declares managed views of five DirectWrite COM interfaces: two factory versions and three font
 * versions. Each is imported by its Guid, so casting a runtime-callable wrapper to one of them
 * issues QueryInterface for that IID. Calls then dispatch through native vtable slots in the exact
 * order the members are listed. Each derived interface redeclares every inherited member with
 * `new`, in native order, ahead of its own members, because interop lays out slots only from an
 * interface's own declarations. Members without PreserveSig turn a failing HRESULT into a thrown
 * exception. PreserveSig members hand back the raw native return value instead.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.DirectWrite;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("4B0B5BD3-0797-4549-8AC5-FE915CC53856")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial interface IDWriteFactory4 : IDWriteFactory, IDWriteFactory1, IDWriteFactory2, IDWriteFactory3
{
    /// <summary>
    /// This is the first slot after IUnknown's three. Because interop builds the vtable from this
    /// list alone, moving, dropping or inserting any line below shifts every later call onto a
    /// different native method. Without PreserveSig, a failing HRESULT is thrown as an exception,
    /// so fontCollection is usable only when the call returns normally.
    /// </summary>
    new void GetSystemFontCollection([global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    /// <summary>
    /// collectionKey is an opaque block of collectionKeySize bytes passed through to the loader.
    /// DirectWrite requires that loader to be registered on this same factory through
    /// RegisterFontCollectionLoader first, and the key memory must stay fixed until the call
    /// returns.
    /// </summary>
    new unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection);

    /// <summary>
    /// Pair each registration with UnregisterFontCollectionLoader on the same factory. Registering
    /// a loader that is already registered returns a failing HRESULT, which surfaces here as an
    /// exception.
    /// </summary>
    new void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

    new void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

    /// <summary>
    /// filePath must point to a null-terminated UTF-16 path that stays pinned for the call.
    /// lastWriteTime is a pointer marked Optional, so null may be passed.
    /// </summary>
    new unsafe void CreateFontFileReference(Windows.Win32.Foundation.PCWSTR filePath, [global::System.Runtime.InteropServices.Optional()] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFile fontFile);

    /// <summary>
    /// This works like CreateCustomFontCollection but for a single file: the key bytes go to a
    /// loader that must already be registered through RegisterFontFileLoader on this factory.
    /// </summary>
    new unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFile fontFile);

    /// <summary>
    /// SizeParamIndex = 1 names numberOfFiles, counting fontFaceType as index 0, so the native side
    /// reads numberOfFiles entries from fontFiles. For example, one font file gives numberOfFiles
    /// 1, and faceIndex 0 picks the first face inside that file.
    /// </summary>
    new void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFace fontFace);

    new void CreateRenderingParams([global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    new void CreateMonitorRenderingParams(Windows.Win32.Graphics.Gdi.HMONITOR monitor, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    /// <summary>
    /// This is the first of four CreateCustomRenderingParams overloads, each occupying its own
    /// slot. C# chooses among them by argument types: an `out IDWriteRenderingParams2` plus a
    /// DWRITE_GRID_FIT_MODE binds to the overload further down, not to this one.
    /// </summary>
    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    new void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

    new void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

    /// <summary>
    /// Both strings are raw UTF-16 pointers and must remain pinned until the call returns. The
    /// resulting text format is the input that CreateTextLayout and CreateEllipsisTrimmingSign
    /// expect.
    /// </summary>
    new void CreateTextFormat(Windows.Win32.Foundation.PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, Windows.Win32.Foundation.PCWSTR localeName, [global::System.Runtime.InteropServices.Out()] out IDWriteTextFormat textFormat);

    new void CreateTypography([global::System.Runtime.InteropServices.Out()] out IDWriteTypography typography);

    new void GetGdiInterop([global::System.Runtime.InteropServices.Out()] out IDWriteGdiInterop gdiInterop);

    /// <summary>
    /// stringLength gives the number of UTF-16 code units to lay out. For a .NET string, pass its
    /// Length while it is held with `fixed`, e.g. "Hello" pinned gives 5.
    /// </summary>
    new void CreateTextLayout(Windows.Win32.Foundation.PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, [global::System.Runtime.InteropServices.Out()] out IDWriteTextLayout textLayout);

    /// <summary>
    /// transform is an optional pointer, so null may be passed. useGdiNatural is a four-byte Win32
    /// BOOL in which any nonzero value means true.
    /// </summary>
    new unsafe void CreateGdiCompatibleTextLayout(Windows.Win32.Foundation.PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, Windows.Win32.Foundation.BOOL useGdiNatural, [global::System.Runtime.InteropServices.Out()] out IDWriteTextLayout textLayout);

    new void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, [global::System.Runtime.InteropServices.Out()] out IDWriteInlineObject trimmingSign);

    new void CreateTextAnalyzer([global::System.Runtime.InteropServices.Out()] out IDWriteTextAnalyzer textAnalyzer);

    new void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, Windows.Win32.Foundation.PCWSTR localeName, Windows.Win32.Foundation.BOOL ignoreUserOverride, [global::System.Runtime.InteropServices.Out()] out IDWriteNumberSubstitution numberSubstitution);

    /// <summary>
    /// The `in` modifier passes the glyph run by reference. The arrays it points to inside the
    /// struct must stay fixed until the call returns, because native code reads them through those
    /// pointers.
    /// </summary>
    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    new void GetEudcFontCollection([global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    /// <summary>
    /// This overload adds a grayscale contrast value before clearTypeLevel and returns
    /// IDWriteRenderingParams1. The differing out type is what lets it coexist with the
    /// five-float-fewer overload above.
    /// </summary>
    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float enhancedContrastGrayscale, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams1 renderingParams);

    new void GetSystemFontFallback([global::System.Runtime.InteropServices.Out()] out IDWriteFontFallback fontFallback);

    new void CreateFontFallbackBuilder([global::System.Runtime.InteropServices.Out()] out IDWriteFontFallbackBuilder fontFallbackBuilder);

    /// <summary>
    /// When the run has no color glyphs, DirectWrite returns a failing HRESULT. Here that arrives
    /// as an exception, so a caller testing for color layers must catch it rather than check a
    /// return value.
    /// </summary>
    new unsafe void TranslateColorGlyphRun(float baselineOriginX, float baselineOriginY, in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_MEASURING_MODE measuringMode, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldToDeviceTransform, uint colorPaletteIndex, [global::System.Runtime.InteropServices.Out()] out IDWriteColorGlyphRunEnumerator colorLayers);

    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams2 renderingParams);

    /// <summary>
    /// The two CreateGlyphRunAnalysis overloads without pixelsPerDip differ only in the
    /// rendering-mode enum type. Passing a DWRITE_RENDERING_MODE1 value selects the next slot,
    /// while a DWRITE_RENDERING_MODE value selects this one.
    /// </summary>
    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    /// <summary>
    /// This is the fourth rendering-params overload; it is distinguished from the previous one by
    /// DWRITE_RENDERING_MODE1 and the IDWriteRenderingParams3 out type.
    /// </summary>
    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams3 renderingParams);

    new void CreateFontFaceReference(IDWriteFontFile fontFile, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFaceReference fontFaceReference);

    /// <summary>
    /// This overload is keyed by a path rather than by an existing IDWriteFontFile. The same
    /// pinning and null-lastWriteTime rules apply as for CreateFontFileReference.
    /// </summary>
    new unsafe void CreateFontFaceReference(Windows.Win32.Foundation.PCWSTR filePath, [global::System.Runtime.InteropServices.Optional()] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFaceReference fontFaceReference);

    new void GetSystemFontSet([global::System.Runtime.InteropServices.Out()] out IDWriteFontSet fontSet);

    new void CreateFontSetBuilder([global::System.Runtime.InteropServices.Out()] out IDWriteFontSetBuilder fontSetBuilder);

    new void CreateFontCollectionFromFontSet(IDWriteFontSet fontSet, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection1 fontCollection);

    /// <summary>
    /// This overload is selected by its leading BOOL and its IDWriteFontCollection1 out type. It
    /// returns the newer collection type that CreateFontCollectionFromFontSet also produces.
    /// </summary>
    new void GetSystemFontCollection(Windows.Win32.Foundation.BOOL includeDownloadableFonts, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection1 fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    new void GetFontDownloadQueue([global::System.Runtime.InteropServices.Out()] out IDWriteFontDownloadQueue fontDownloadQueue);

    /// <summary>
    /// This newer overload takes the origin as one D2D point and adds desiredGlyphImageFormats. A
    /// run without color glyphs still ends in a thrown exception, just as with the older overload.
    /// </summary>
    new unsafe void TranslateColorGlyphRun(Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_GLYPH_IMAGE_FORMATS desiredGlyphImageFormats, DWRITE_MEASURING_MODE measuringMode, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldAndDpiTransform, uint colorPaletteIndex, [global::System.Runtime.InteropServices.Out()] out IDWriteColorGlyphRunEnumerator1 colorLayers);

    /// <summary>
    /// glyphOrigins is not marked Optional. It must point to caller-allocated storage with room for
    /// one point per glyph in the run (glyphCount entries), because native code writes into it.
    /// </summary>
    new unsafe void ComputeGlyphOrigins(in DWRITE_GLYPH_RUN glyphRun, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F* glyphOrigins);

    /// <summary>
    /// This overload also applies the measuring mode and an optional world-and-DPI matrix, which
    /// may be null. Its output buffer follows the same sizing rule as the previous overload.
    /// </summary>
    new unsafe void ComputeGlyphOrigins(in DWRITE_GLYPH_RUN glyphRun, DWRITE_MEASURING_MODE measuringMode, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldAndDpiTransform, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F* glyphOrigins);
}

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("958DB99A-BE2A-4F09-AF7D-65189803D1D3")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial interface IDWriteFactory5 : IDWriteFactory, IDWriteFactory1, IDWriteFactory2, IDWriteFactory3, IDWriteFactory4
{
    /// <summary>
    /// Every member of IDWriteFactory4 is repeated here in the same order so that slot numbers
    /// match. Any change to that list must be mirrored here, or calls below it land on the wrong
    /// native method.
    /// </summary>
    new void GetSystemFontCollection([global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    new unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection);

    new void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

    new void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

    new unsafe void CreateFontFileReference(Windows.Win32.Foundation.PCWSTR filePath, [global::System.Runtime.InteropServices.Optional()] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFile fontFile);

    new unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFile fontFile);

    new void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFace fontFace);

    new void CreateRenderingParams([global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    new void CreateMonitorRenderingParams(Windows.Win32.Graphics.Gdi.HMONITOR monitor, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams renderingParams);

    new void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

    new void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

    new void CreateTextFormat(Windows.Win32.Foundation.PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, Windows.Win32.Foundation.PCWSTR localeName, [global::System.Runtime.InteropServices.Out()] out IDWriteTextFormat textFormat);

    new void CreateTypography([global::System.Runtime.InteropServices.Out()] out IDWriteTypography typography);

    new void GetGdiInterop([global::System.Runtime.InteropServices.Out()] out IDWriteGdiInterop gdiInterop);

    new void CreateTextLayout(Windows.Win32.Foundation.PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, [global::System.Runtime.InteropServices.Out()] out IDWriteTextLayout textLayout);

    new unsafe void CreateGdiCompatibleTextLayout(Windows.Win32.Foundation.PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, Windows.Win32.Foundation.BOOL useGdiNatural, [global::System.Runtime.InteropServices.Out()] out IDWriteTextLayout textLayout);

    new void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, [global::System.Runtime.InteropServices.Out()] out IDWriteInlineObject trimmingSign);

    new void CreateTextAnalyzer([global::System.Runtime.InteropServices.Out()] out IDWriteTextAnalyzer textAnalyzer);

    new void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, Windows.Win32.Foundation.PCWSTR localeName, Windows.Win32.Foundation.BOOL ignoreUserOverride, [global::System.Runtime.InteropServices.Out()] out IDWriteNumberSubstitution numberSubstitution);

    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    new void GetEudcFontCollection([global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float enhancedContrastGrayscale, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams1 renderingParams);

    new void GetSystemFontFallback([global::System.Runtime.InteropServices.Out()] out IDWriteFontFallback fontFallback);

    new void CreateFontFallbackBuilder([global::System.Runtime.InteropServices.Out()] out IDWriteFontFallbackBuilder fontFallbackBuilder);

    new unsafe void TranslateColorGlyphRun(float baselineOriginX, float baselineOriginY, in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_MEASURING_MODE measuringMode, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldToDeviceTransform, uint colorPaletteIndex, [global::System.Runtime.InteropServices.Out()] out IDWriteColorGlyphRunEnumerator colorLayers);

    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams2 renderingParams);

    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, [global::System.Runtime.InteropServices.Out()] out IDWriteGlyphRunAnalysis glyphRunAnalysis);

    new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, [global::System.Runtime.InteropServices.Out()] out IDWriteRenderingParams3 renderingParams);

    new void CreateFontFaceReference(IDWriteFontFile fontFile, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFaceReference fontFaceReference);

    new unsafe void CreateFontFaceReference(Windows.Win32.Foundation.PCWSTR filePath, [global::System.Runtime.InteropServices.Optional()] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, [global::System.Runtime.InteropServices.Out()] out IDWriteFontFaceReference fontFaceReference);

    new void GetSystemFontSet([global::System.Runtime.InteropServices.Out()] out IDWriteFontSet fontSet);

    /// <summary>
    /// This older slot returns IDWriteFontSetBuilder. The overload declared after the inherited
    /// members returns IDWriteFontSetBuilder1, and the compiler picks between them by the type of
    /// the out variable.
    /// </summary>
    new void CreateFontSetBuilder([global::System.Runtime.InteropServices.Out()] out IDWriteFontSetBuilder fontSetBuilder);

    new void CreateFontCollectionFromFontSet(IDWriteFontSet fontSet, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection1 fontCollection);

    new void GetSystemFontCollection(Windows.Win32.Foundation.BOOL includeDownloadableFonts, [global::System.Runtime.InteropServices.Out()] out IDWriteFontCollection1 fontCollection, Windows.Win32.Foundation.BOOL checkForUpdates);

    new void GetFontDownloadQueue([global::System.Runtime.InteropServices.Out()] out IDWriteFontDownloadQueue fontDownloadQueue);

    /// <summary>
    /// This and the following ComputeGlyphOrigins declarations close the inherited list. Everything
    /// after them belongs to this interface alone and occupies the slots that follow.
    /// </summary>
    new unsafe void TranslateColorGlyphRun(Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, in DWRITE_GLYPH_RUN glyphRun, [global::System.Runtime.InteropServices.Optional()] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_GLYPH_IMAGE_FORMATS desiredGlyphImageFormats, DWRITE_MEASURING_MODE measuringMode, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldAndDpiTransform, uint colorPaletteIndex, [global::System.Runtime.InteropServices.Out()] out IDWriteColorGlyphRunEnumerator1 colorLayers);

    new unsafe void ComputeGlyphOrigins(in DWRITE_GLYPH_RUN glyphRun, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F* glyphOrigins);

    new unsafe void ComputeGlyphOrigins(in DWRITE_GLYPH_RUN glyphRun, DWRITE_MEASURING_MODE measuringMode, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F baselineOrigin, [global::System.Runtime.InteropServices.Optional()] DWRITE_MATRIX* worldAndDpiTransform, Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F* glyphOrigins);

    /// <summary>
    /// This is the first member of this interface's own. It has no `new` because its out type
    /// differs from the inherited CreateFontSetBuilder, making it an overload in its own slot.
    /// </summary>
    void CreateFontSetBuilder([global::System.Runtime.InteropServices.Out()] out IDWriteFontSetBuilder1 fontSetBuilder);

    /// <summary>
    /// The returned loader must be registered with RegisterFontFileLoader on this factory before
    /// any font-file reference is created through it, and unregistered when no longer needed.
    /// </summary>
    void CreateInMemoryFontFileLoader([global::System.Runtime.InteropServices.Out()] out IDWriteInMemoryFontFileLoader newLoader);

    /// <summary>
    /// Both strings are raw UTF-16 pointers that must stay pinned for the call. A failing HRESULT
    /// surfaces as an exception, leaving newLoader unset.
    /// </summary>
    void CreateHttpFontFileLoader(Windows.Win32.Foundation.PCWSTR referrerUrl, Windows.Win32.Foundation.PCWSTR extraHeaders, [global::System.Runtime.InteropServices.Out()] out IDWriteRemoteFontFileLoader newLoader);

    /// <summary>
    /// PreserveSig is needed because the native method returns the enum itself rather than an
    /// HRESULT. No exception is raised, and data that is not a recognised container comes back as
    /// the unknown container value.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    unsafe DWRITE_CONTAINER_TYPE AnalyzeContainerType(void* fileData, uint fileDataSize);

    /// <summary>
    /// containerType is normally the result of AnalyzeContainerType on the same bytes. Without
    /// PreserveSig, a failure throws, and fileData must stay fixed for fileDataSize bytes until the
    /// call returns.
    /// </summary>
    unsafe void UnpackFontFile(DWRITE_CONTAINER_TYPE containerType, void* fileData, uint fileDataSize, out IDWriteFontFileStream unpackedFontStream);
}

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("ACD16696-8C14-4F5D-877E-FE3FC1D32737")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial interface IDWriteFont
{
    /// <summary>
    /// This interface is reached by QueryInterface with its Guid. SupportedOSPlatform makes the
    /// platform analyzer flag calls from code that is not guarded for that Windows version.
    /// </summary>
    void GetFontFamily([global::System.Runtime.InteropServices.Out()] out IDWriteFontFamily fontFamily);

    /// <summary>
    /// Native GetWeight returns the value directly. Without PreserveSig, interop would read the
    /// return as an HRESULT and expect a trailing out parameter that the native method does not
    /// have.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    DWRITE_FONT_WEIGHT GetWeight();

    [global::System.Runtime.InteropServices.PreserveSig()]
    DWRITE_FONT_STRETCH GetStretch();

    [global::System.Runtime.InteropServices.PreserveSig()]
    DWRITE_FONT_STYLE GetStyle();

    /// <summary>
    /// BOOL is a four-byte integer, and nonzero means the font is a symbol font. Compare against
    /// zero rather than assuming the value 1.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    Windows.Win32.Foundation.BOOL IsSymbolFont();

    void GetFaceNames([global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings names);

    /// <summary>
    /// exists reports whether the font has the requested string. Check it before relying on
    /// informationalStrings, since a font may simply lack that entry.
    /// </summary>
    unsafe void GetInformationalStrings(DWRITE_INFORMATIONAL_STRING_ID informationalStringID, [global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings informationalStrings, Windows.Win32.Foundation.BOOL* exists);

    [global::System.Runtime.InteropServices.PreserveSig()]
    DWRITE_FONT_SIMULATIONS GetSimulations();

    /// <summary>
    /// The native method returns nothing, so PreserveSig with void avoids any HRESULT check.
    /// fontMetrics must point to caller storage such as the address of a local struct.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    unsafe void GetMetrics(DWRITE_FONT_METRICS* fontMetrics);

    /// <summary>
    /// unicodeValue is a full code point, e.g. 0x41 for 'A', so characters outside the basic plane
    /// are passed as one value rather than as surrogates. The answer arrives through exists.
    /// </summary>
    unsafe void HasCharacter(uint unicodeValue, Windows.Win32.Foundation.BOOL* exists);

    void CreateFontFace([global::System.Runtime.InteropServices.Out()] out IDWriteFontFace fontFace);
}

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("ACD16696-8C14-4F5D-877E-FE3FC1D32738")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial interface IDWriteFont1 : IDWriteFont
{
    /// <summary>
    /// The IDWriteFont members are redeclared with `new` in their native order. The newer methods
    /// after them then take the slots that follow.
    /// </summary>
    new void GetFontFamily([global::System.Runtime.InteropServices.Out()] out IDWriteFontFamily fontFamily);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_WEIGHT GetWeight();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_STRETCH GetStretch();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_STYLE GetStyle();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new Windows.Win32.Foundation.BOOL IsSymbolFont();

    new void GetFaceNames([global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings names);

    new unsafe void GetInformationalStrings(DWRITE_INFORMATIONAL_STRING_ID informationalStringID, [global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings informationalStrings, Windows.Win32.Foundation.BOOL* exists);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_SIMULATIONS GetSimulations();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new unsafe void GetMetrics(DWRITE_FONT_METRICS* fontMetrics);

    new unsafe void HasCharacter(uint unicodeValue, Windows.Win32.Foundation.BOOL* exists);

    new void CreateFontFace([global::System.Runtime.InteropServices.Out()] out IDWriteFontFace fontFace);

    /// <summary>
    /// This overloads GetMetrics by pointer type. Passing the address of a DWRITE_FONT_METRICS1
    /// binds to this slot, while the address of a DWRITE_FONT_METRICS binds to the inherited one
    /// above.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    unsafe void GetMetrics(DWRITE_FONT_METRICS1* fontMetrics);

    /// <summary>
    /// PreserveSig with void matches a native method that returns nothing. The caller supplies the
    /// struct to be filled.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    unsafe void GetPanose(DWRITE_PANOSE* panose);

    /// <summary>
    /// unicodeRanges may be null to ask only for the count in actualRangeCount. A buffer smaller
    /// than the real count comes back as a failing HRESULT, which this declaration returns. A size
    /// query then calls again with a buffer of at least actualRangeCount entries.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    unsafe Windows.Win32.Foundation.HRESULT GetUnicodeRanges(uint maxRangeCount, [global::System.Runtime.InteropServices.Optional()] DWRITE_UNICODE_RANGE* unicodeRanges, out uint actualRangeCount);

    /// <summary>
    /// This is the last slot of this interface. IDWriteFont2 repeats everything up to here before
    /// adding its own member.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    Windows.Win32.Foundation.BOOL IsMonospacedFont();
}

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("29748ED6-8C9C-4A6A-BE0B-D912E8538944")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial interface IDWriteFont2 : IDWriteFont, IDWriteFont1
{
    /// <summary>
    /// Both base interfaces are listed, and their members are repeated in order: IDWriteFont's
    /// first, then IDWriteFont1's additions. This keeps the inherited slots aligned.
    /// </summary>
    new void GetFontFamily([global::System.Runtime.InteropServices.Out()] out IDWriteFontFamily fontFamily);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_WEIGHT GetWeight();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_STRETCH GetStretch();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_STYLE GetStyle();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new Windows.Win32.Foundation.BOOL IsSymbolFont();

    new void GetFaceNames([global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings names);

    new unsafe void GetInformationalStrings(DWRITE_INFORMATIONAL_STRING_ID informationalStringID, [global::System.Runtime.InteropServices.Out()] out IDWriteLocalizedStrings informationalStrings, Windows.Win32.Foundation.BOOL* exists);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new DWRITE_FONT_SIMULATIONS GetSimulations();

    [global::System.Runtime.InteropServices.PreserveSig()]
    new unsafe void GetMetrics(DWRITE_FONT_METRICS* fontMetrics);

    new unsafe void HasCharacter(uint unicodeValue, Windows.Win32.Foundation.BOOL* exists);

    new void CreateFontFace([global::System.Runtime.InteropServices.Out()] out IDWriteFontFace fontFace);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new unsafe void GetMetrics(DWRITE_FONT_METRICS1* fontMetrics);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new unsafe void GetPanose(DWRITE_PANOSE* panose);

    /// <summary>
    /// PreserveSig is kept on the redeclaration, so the size-query-then-fill pattern described on
    /// IDWriteFont1 applies unchanged here.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    new unsafe Windows.Win32.Foundation.HRESULT GetUnicodeRanges(uint maxRangeCount, [global::System.Runtime.InteropServices.Optional()] DWRITE_UNICODE_RANGE* unicodeRanges, out uint actualRangeCount);

    [global::System.Runtime.InteropServices.PreserveSig()]
    new Windows.Win32.Foundation.BOOL IsMonospacedFont();

    /// <summary>
    /// This is the only member added by this interface. Casting an IDWriteFont object to
    /// IDWriteFont2 to reach it issues QueryInterface with this Guid, and an object that lacks it
    /// makes the cast throw InvalidCastException.
    /// </summary>
    [global::System.Runtime.InteropServices.PreserveSig()]
    Windows.Win32.Foundation.BOOL IsColorFont();
}
