/*
 * Declares managed views of the DirectWrite factory COM interfaces, from the base factory through
 * three later revisions, so a native factory object can be called through runtime-callable
 * wrappers. Each interface carries the IID that QueryInterface uses when a wrapper is cast to it.
 * Its methods map, in declaration order, to the vtable slots that follow the three IUnknown slots.
 * The declared slots grow from 21 in the base factory to 23, then 28, then 37 in the third
 * revision. No method uses PreserveSig, so a failing HRESULT surfaces as a managed exception and
 * results come back only through out parameters.
 */
#pragma warning disable

using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.DirectWrite
{
    /// <summary>
    /// Base factory with 21 methods in native order, so the first, GetSystemFontCollection, sits at
    /// vtable slot 3, after QueryInterface, AddRef and Release. Casting a factory wrapper to this
    /// type issues QueryInterface with the Guid below and throws InvalidCastException if the object
    /// does not answer it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("B859EE5A-D838-4B5B-A2E8-1ADC7D93DB48")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFactory
    {
        /// <summary>
        /// checkForUpdates is the four-byte Win32 BOOL, not a one-byte C# bool, which keeps the
        /// native argument width. On failure the runtime throws instead of returning, so the out
        /// value is not to be read after an exception.
        /// </summary>
        void GetSystemFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        /// <summary>
        /// collectionKey points at collectionKeySize bytes that identify the collection to the
        /// loader. The pointer and the byte count travel as a pair, so both must describe the same
        /// buffer, and that buffer must stay valid for the call.
        /// </summary>
        unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, out IDWriteFontCollection fontCollection);

        /// <summary>
        /// Pairs with UnregisterFontCollectionLoader below, which must receive the same loader
        /// object for the registration to be matched.
        /// </summary>
        void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        /// <summary>
        /// filePath is a pointer to a null-terminated UTF-16 path. lastWriteTime is a raw FILETIME
        /// pointer marked Optional, so null can be passed when no timestamp is supplied.
        /// </summary>
        unsafe void CreateFontFileReference(PCWSTR filePath, [Optional] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, out IDWriteFontFile fontFile);

        /// <summary>
        /// Uses the same key-and-size pairing as CreateCustomFontCollection:
        /// fontFileReferenceKeySize counts the bytes at fontFileReferenceKey. fontFileLoader pairs
        /// with the one handed to RegisterFontFileLoader.
        /// </summary>
        unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, out IDWriteFontFile fontFile);

        /// <summary>
        /// SizeParamIndex = 1 names numberOfFiles as the array length, because it is at zero-based
        /// index 1 after fontFaceType at index 0. The array reaches native code as a pointer to its
        /// first element, so numberOfFiles must not exceed fontFiles.Length. For a single-file
        /// font, pass a one-element array with numberOfFiles 1, and faceIndex 0 for the first face
        /// in that file.
        /// </summary>
        void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, out IDWriteFontFace fontFace);

        void CreateRenderingParams(out IDWriteRenderingParams renderingParams);

        void CreateMonitorRenderingParams(HMONITOR monitor, out IDWriteRenderingParams renderingParams);

        /// <summary>
        /// This is the base five-argument overload. Later revisions add methods with the same name
        /// and longer parameter lists; each is its own vtable slot, fixed by declaration position.
        /// </summary>
        void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams renderingParams);

        void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        /// <summary>
        /// fontFamilyName and localeName are UTF-16 string pointers. fontCollection ties family
        /// lookup to a collection obtained earlier, such as the one from GetSystemFontCollection or
        /// CreateCustomFontCollection.
        /// </summary>
        void CreateTextFormat(PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, PCWSTR localeName, out IDWriteTextFormat textFormat);

        void CreateTypography(out IDWriteTypography typography);

        void GetGdiInterop(out IDWriteGdiInterop gdiInterop);

        void CreateTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, out IDWriteTextLayout textLayout);

        /// <summary>
        /// Works like CreateTextLayout but adds pixelsPerDip, which relates DIPs to device pixels:
        /// 1.0 at 96 DPI and 1.5 at 144 DPI. transform is an optional pointer and may be null.
        /// </summary>
        unsafe void CreateGdiCompatibleTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, out IDWriteTextLayout textLayout);

        void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, out IDWriteInlineObject trimmingSign);

        void CreateTextAnalyzer(out IDWriteTextAnalyzer textAnalyzer);

        void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, PCWSTR localeName, BOOL ignoreUserOverride, out IDWriteNumberSubstitution numberSubstitution);

        /// <summary>
        /// glyphRun is passed with in, so the struct goes by reference and arrives natively as a
        /// pointer. It must describe a valid run for the duration of the call.
        /// </summary>
        unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);
    }

    /// <summary>
    /// Classic COM interop lays out only the slots an interface declares itself, so each derived
    /// factory redeclares every inherited slot with new, in the native order, ahead of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.0")]
    [ComImport]
    [Guid("30572F99-DAC6-41DB-A16E-0486307E606A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFactory1 : IDWriteFactory
    {
        /// <summary>
        /// This is the first redeclared slot of IDWriteFactory1. The 21 redeclarations through
        /// CreateGlyphRunAnalysis must match the base list exactly in order and signature, or every
        /// later call lands on the wrong native method.
        /// </summary>
        new void GetSystemFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        new unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, out IDWriteFontCollection fontCollection);

        new void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new unsafe void CreateFontFileReference(PCWSTR filePath, [Optional] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, out IDWriteFontFile fontFile);

        new unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, out IDWriteFontFile fontFile);

        new void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, out IDWriteFontFace fontFace);

        new void CreateRenderingParams(out IDWriteRenderingParams renderingParams);

        new void CreateMonitorRenderingParams(HMONITOR monitor, out IDWriteRenderingParams renderingParams);

        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams renderingParams);

        new void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void CreateTextFormat(PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, PCWSTR localeName, out IDWriteTextFormat textFormat);

        new void CreateTypography(out IDWriteTypography typography);

        new void GetGdiInterop(out IDWriteGdiInterop gdiInterop);

        new void CreateTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, out IDWriteTextLayout textLayout);

        new unsafe void CreateGdiCompatibleTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, out IDWriteTextLayout textLayout);

        new void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, out IDWriteInlineObject trimmingSign);

        new void CreateTextAnalyzer(out IDWriteTextAnalyzer textAnalyzer);

        new void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, PCWSTR localeName, BOOL ignoreUserOverride, out IDWriteNumberSubstitution numberSubstitution);

        new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);

        /// <summary>
        /// This is the first method new to this revision, at vtable slot 24 (3 IUnknown slots plus
        /// 21 inherited).
        /// </summary>
        void GetEudcFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        /// <summary>
        /// This overload adds enhancedContrastGrayscale and returns IDWriteRenderingParams1. It is
        /// a distinct slot after GetEudcFontCollection, not a replacement for the base overload.
        /// </summary>
        void CreateCustomRenderingParams(float gamma, float enhancedContrast, float enhancedContrastGrayscale, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams1 renderingParams);
    }

    /// <summary>
    /// Second revision: 23 redeclared slots, then 5 of its own, 28 in total. Listing IDWriteFactory
    /// beside IDWriteFactory1 as bases adds no slots; the layout comes only from the members
    /// declared in this body.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport]
    [Guid("0439FC60-CA44-4994-8DEE-3A9AF7B732EC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFactory2 : IDWriteFactory, IDWriteFactory1
    {
        new void GetSystemFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        new unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, out IDWriteFontCollection fontCollection);

        new void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new unsafe void CreateFontFileReference(PCWSTR filePath, [Optional] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, out IDWriteFontFile fontFile);

        new unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, out IDWriteFontFile fontFile);

        new void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, out IDWriteFontFace fontFace);

        new void CreateRenderingParams(out IDWriteRenderingParams renderingParams);

        new void CreateMonitorRenderingParams(HMONITOR monitor, out IDWriteRenderingParams renderingParams);

        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams renderingParams);

        new void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void CreateTextFormat(PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, PCWSTR localeName, out IDWriteTextFormat textFormat);

        new void CreateTypography(out IDWriteTypography typography);

        new void GetGdiInterop(out IDWriteGdiInterop gdiInterop);

        new void CreateTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, out IDWriteTextLayout textLayout);

        new unsafe void CreateGdiCompatibleTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, out IDWriteTextLayout textLayout);

        new void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, out IDWriteInlineObject trimmingSign);

        new void CreateTextAnalyzer(out IDWriteTextAnalyzer textAnalyzer);

        new void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, PCWSTR localeName, BOOL ignoreUserOverride, out IDWriteNumberSubstitution numberSubstitution);

        new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);

        new void GetEudcFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        /// <summary>
        /// Redeclares the IDWriteFactory1 overload and keeps it at its slot between
        /// GetEudcFontCollection and GetSystemFontFallback.
        /// </summary>
        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float enhancedContrastGrayscale, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams1 renderingParams);

        void GetSystemFontFallback(out IDWriteFontFallback fontFallback);

        void CreateFontFallbackBuilder(out IDWriteFontFallbackBuilder fontFallbackBuilder);

        /// <summary>
        /// Both optional pointers may be null. colorPaletteIndex selects a color palette, and
        /// colorLayers enumerates the layers of the translated run. A failing HRESULT, such as for
        /// a run with no color glyphs, arrives here as an exception.
        /// </summary>
        unsafe void TranslateColorGlyphRun(float baselineOriginX, float baselineOriginY, in DWRITE_GLYPH_RUN glyphRun, [Optional] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_MEASURING_MODE measuringMode, [Optional] DWRITE_MATRIX* worldToDeviceTransform, uint colorPaletteIndex, out IDWriteColorGlyphRunEnumerator colorLayers);

        /// <summary>
        /// This third CreateCustomRenderingParams slot adds gridFitMode and returns
        /// IDWriteRenderingParams2.
        /// </summary>
        void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, out IDWriteRenderingParams2 renderingParams);

        /// <summary>
        /// This overload drops pixelsPerDip and adds gridFitMode and antialiasMode. Any scaling for
        /// the target DPI then has to come through transform.
        /// </summary>
        unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);
    }

    /// <summary>
    /// Third revision: 28 redeclared slots followed by 9 of its own, 37 in total.
    /// GetFontDownloadQueue, the last, therefore sits at zero-based slot 39 once the three IUnknown
    /// slots are counted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows10.0.10240")]
    [ComImport]
    [Guid("9A1B41C3-D3BB-466A-87FC-FE67556A3B65")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFactory3 : IDWriteFactory, IDWriteFactory1, IDWriteFactory2
    {
        /// <summary>
        /// This is the base GetSystemFontCollection slot. The three-argument overload near the end
        /// of this interface is a different slot and returns IDWriteFontCollection1.
        /// </summary>
        new void GetSystemFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        new unsafe void CreateCustomFontCollection(IDWriteFontCollectionLoader collectionLoader, void* collectionKey, uint collectionKeySize, out IDWriteFontCollection fontCollection);

        new void RegisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new void UnregisterFontCollectionLoader(IDWriteFontCollectionLoader fontCollectionLoader);

        new unsafe void CreateFontFileReference(PCWSTR filePath, [Optional] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, out IDWriteFontFile fontFile);

        new unsafe void CreateCustomFontFileReference(void* fontFileReferenceKey, uint fontFileReferenceKeySize, IDWriteFontFileLoader fontFileLoader, out IDWriteFontFile fontFile);

        new void CreateFontFace(DWRITE_FONT_FACE_TYPE fontFaceType, uint numberOfFiles, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IDWriteFontFile[] fontFiles, uint faceIndex, DWRITE_FONT_SIMULATIONS fontFaceSimulationFlags, out IDWriteFontFace fontFace);

        new void CreateRenderingParams(out IDWriteRenderingParams renderingParams);

        new void CreateMonitorRenderingParams(HMONITOR monitor, out IDWriteRenderingParams renderingParams);

        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams renderingParams);

        new void RegisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void UnregisterFontFileLoader(IDWriteFontFileLoader fontFileLoader);

        new void CreateTextFormat(PCWSTR fontFamilyName, IDWriteFontCollection fontCollection, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STYLE fontStyle, DWRITE_FONT_STRETCH fontStretch, float fontSize, PCWSTR localeName, out IDWriteTextFormat textFormat);

        new void CreateTypography(out IDWriteTypography typography);

        new void GetGdiInterop(out IDWriteGdiInterop gdiInterop);

        new void CreateTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float maxWidth, float maxHeight, out IDWriteTextLayout textLayout);

        new unsafe void CreateGdiCompatibleTextLayout(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, float layoutWidth, float layoutHeight, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, out IDWriteTextLayout textLayout);

        new void CreateEllipsisTrimmingSign(IDWriteTextFormat textFormat, out IDWriteInlineObject trimmingSign);

        new void CreateTextAnalyzer(out IDWriteTextAnalyzer textAnalyzer);

        new void CreateNumberSubstitution(DWRITE_NUMBER_SUBSTITUTION_METHOD substitutionMethod, PCWSTR localeName, BOOL ignoreUserOverride, out IDWriteNumberSubstitution numberSubstitution);

        new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);

        new void GetEudcFontCollection(out IDWriteFontCollection fontCollection, BOOL checkForUpdates);

        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float enhancedContrastGrayscale, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, out IDWriteRenderingParams1 renderingParams);

        new void GetSystemFontFallback(out IDWriteFontFallback fontFallback);

        new void CreateFontFallbackBuilder(out IDWriteFontFallbackBuilder fontFallbackBuilder);

        new unsafe void TranslateColorGlyphRun(float baselineOriginX, float baselineOriginY, in DWRITE_GLYPH_RUN glyphRun, [Optional] DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, DWRITE_MEASURING_MODE measuringMode, [Optional] DWRITE_MATRIX* worldToDeviceTransform, uint colorPaletteIndex, out IDWriteColorGlyphRunEnumerator colorLayers);

        new void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, out IDWriteRenderingParams2 renderingParams);

        new unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);

        /// <summary>
        /// Differs from the overload just above only in taking DWRITE_RENDERING_MODE1. C# resolves
        /// the call by the enum type of renderingMode, so a DWRITE_RENDERING_MODE value selects the
        /// older slot.
        /// </summary>
        unsafe void CreateGlyphRunAnalysis(in DWRITE_GLYPH_RUN glyphRun, [Optional] DWRITE_MATRIX* transform, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_MEASURING_MODE measuringMode, DWRITE_GRID_FIT_MODE gridFitMode, DWRITE_TEXT_ANTIALIAS_MODE antialiasMode, float baselineOriginX, float baselineOriginY, out IDWriteGlyphRunAnalysis glyphRunAnalysis);

        /// <summary>
        /// This fourth CreateCustomRenderingParams overload takes DWRITE_RENDERING_MODE1 and
        /// returns IDWriteRenderingParams3. The renderingMode type and the out type decide which of
        /// the two newest overloads a call binds to.
        /// </summary>
        void CreateCustomRenderingParams(float gamma, float enhancedContrast, float grayscaleEnhancedContrast, float clearTypeLevel, DWRITE_PIXEL_GEOMETRY pixelGeometry, DWRITE_RENDERING_MODE1 renderingMode, DWRITE_GRID_FIT_MODE gridFitMode, out IDWriteRenderingParams3 renderingParams);

        /// <summary>
        /// Builds a face reference from an existing font file object. The overload below takes a
        /// path and an optional FILETIME pointer instead, mirroring CreateFontFileReference.
        /// </summary>
        void CreateFontFaceReference(IDWriteFontFile fontFile, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, out IDWriteFontFaceReference fontFaceReference);

        unsafe void CreateFontFaceReference(PCWSTR filePath, [Optional] global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTime, uint faceIndex, DWRITE_FONT_SIMULATIONS fontSimulations, out IDWriteFontFaceReference fontFaceReference);

        /// <summary>
        /// The set comes either from here or from a builder made by CreateFontSetBuilder.
        /// CreateFontCollectionFromFontSet then turns either kind into an IDWriteFontCollection1.
        /// </summary>
        void GetSystemFontSet(out IDWriteFontSet fontSet);

        void CreateFontSetBuilder(out IDWriteFontSetBuilder fontSetBuilder);

        void CreateFontCollectionFromFontSet(IDWriteFontSet fontSet, out IDWriteFontCollection1 fontCollection);

        /// <summary>
        /// Argument order differs from the base overload: includeDownloadableFonts comes first, the
        /// out collection second, and checkForUpdates last.
        /// </summary>
        void GetSystemFontCollection(BOOL includeDownloadableFonts, out IDWriteFontCollection1 fontCollection, BOOL checkForUpdates);

        /// <summary>
        /// This is the final slot of the third revision. Any member declared after it would map to
        /// a slot the native interface must also have at that position.
        /// </summary>
        void GetFontDownloadQueue(out IDWriteFontDownloadQueue fontDownloadQueue);
    }
}
