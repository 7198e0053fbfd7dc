/*
 * Declares the COM interfaces through which DirectWrite formats, measures, draws and shapes text.
 * A text format holds paragraph-wide defaults; a text layout repeats those slots, then adds
 * setters and getters that work on ranges of text positions, measurement and hit testing, and its
 * Draw calls back into an IDWriteTextRenderer for each glyph run, underline, strikethrough and
 * inline object. The analyzer turns text into glyphs in two steps: GetGlyphs makes cluster maps
 * and glyph indices, which GetGlyphPlacements or its GDI-compatible form then turns into advances
 * and offsets. Methods without PreserveSig throw a COMException when the native HRESULT reports
 * failure, while PreserveSig methods hand back the native return value directly. Method order in
 * each interface is the vtable order, so moving or removing any declaration shifts every later
 * call onto the wrong native method.
 */
#pragma warning disable

using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.DirectWrite
{
    /// <summary>
    /// Paragraph-wide settings; the setters lack PreserveSig, so a value DirectWrite rejects
    /// surfaces as a COMException instead of a returned code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("9C906818-31D7-4FD3-A151-7C5E225DB55A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextFormat
    {
        void SetTextAlignment(DWRITE_TEXT_ALIGNMENT textAlignment);

        void SetParagraphAlignment(DWRITE_PARAGRAPH_ALIGNMENT paragraphAlignment);

        void SetWordWrapping(DWRITE_WORD_WRAPPING wordWrapping);

        void SetReadingDirection(DWRITE_READING_DIRECTION readingDirection);

        void SetFlowDirection(DWRITE_FLOW_DIRECTION flowDirection);

        void SetIncrementalTabStop(float incrementalTabStop);

        /// <summary>
        /// A null trimmingSign marshals as a null pointer, so trimming can be set without any sign
        /// object.
        /// </summary>
        unsafe void SetTrimming(DWRITE_TRIMMING* trimmingOptions, IDWriteInlineObject trimmingSign);

        /// <summary>
        /// Under the default spacing method DirectWrite ignores lineSpacing and baseline and works
        /// out the spacing from the font.
        /// </summary>
        void SetLineSpacing(DWRITE_LINE_SPACING_METHOD lineSpacingMethod, float lineSpacing, float baseline);

        [PreserveSig]
        DWRITE_TEXT_ALIGNMENT GetTextAlignment();

        [PreserveSig]
        DWRITE_PARAGRAPH_ALIGNMENT GetParagraphAlignment();

        [PreserveSig]
        DWRITE_WORD_WRAPPING GetWordWrapping();

        [PreserveSig]
        DWRITE_READING_DIRECTION GetReadingDirection();

        [PreserveSig]
        DWRITE_FLOW_DIRECTION GetFlowDirection();

        [PreserveSig]
        float GetIncrementalTabStop();

        unsafe void GetTrimming(DWRITE_TRIMMING* trimmingOptions, out IDWriteInlineObject trimmingSign);

        unsafe void GetLineSpacing(DWRITE_LINE_SPACING_METHOD* lineSpacingMethod, out float lineSpacing, out float baseline);

        void GetFontCollection(out IDWriteFontCollection fontCollection);

        /// <summary>
        /// The returned length leaves out the terminating null, so the buffer given to
        /// GetFontFamilyName needs one more character: "Arial" has length 5 and needs a buffer of
        /// 6.
        /// </summary>
        [PreserveSig]
        uint GetFontFamilyNameLength();

        void GetFontFamilyName(PWSTR fontFamilyName, uint nameSize);

        [PreserveSig]
        DWRITE_FONT_WEIGHT GetFontWeight();

        [PreserveSig]
        DWRITE_FONT_STYLE GetFontStyle();

        [PreserveSig]
        DWRITE_FONT_STRETCH GetFontStretch();

        [PreserveSig]
        float GetFontSize();

        /// <summary>
        /// Same sizing rule as the family name: allocate the returned length plus one for the
        /// terminator.
        /// </summary>
        [PreserveSig]
        uint GetLocaleNameLength();

        void GetLocaleName(PWSTR localeName, uint nameSize);
    }

    /// <summary>
    /// The IDWriteTextFormat slots come first, redeclared with new, because classic COM interop
    /// lays out only what an interface declares itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("53737037-6D14-410B-9BFE-0B182BB70961")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextLayout : IDWriteTextFormat
    {
        new void SetTextAlignment(DWRITE_TEXT_ALIGNMENT textAlignment);

        new void SetParagraphAlignment(DWRITE_PARAGRAPH_ALIGNMENT paragraphAlignment);

        new void SetWordWrapping(DWRITE_WORD_WRAPPING wordWrapping);

        new void SetReadingDirection(DWRITE_READING_DIRECTION readingDirection);

        new void SetFlowDirection(DWRITE_FLOW_DIRECTION flowDirection);

        new void SetIncrementalTabStop(float incrementalTabStop);

        new unsafe void SetTrimming(DWRITE_TRIMMING* trimmingOptions, IDWriteInlineObject trimmingSign);

        new void SetLineSpacing(DWRITE_LINE_SPACING_METHOD lineSpacingMethod, float lineSpacing, float baseline);

        [PreserveSig]
        new DWRITE_TEXT_ALIGNMENT GetTextAlignment();

        [PreserveSig]
        new DWRITE_PARAGRAPH_ALIGNMENT GetParagraphAlignment();

        [PreserveSig]
        new DWRITE_WORD_WRAPPING GetWordWrapping();

        [PreserveSig]
        new DWRITE_READING_DIRECTION GetReadingDirection();

        [PreserveSig]
        new DWRITE_FLOW_DIRECTION GetFlowDirection();

        [PreserveSig]
        new float GetIncrementalTabStop();

        new unsafe void GetTrimming(DWRITE_TRIMMING* trimmingOptions, out IDWriteInlineObject trimmingSign);

        new unsafe void GetLineSpacing(DWRITE_LINE_SPACING_METHOD* lineSpacingMethod, out float lineSpacing, out float baseline);

        new void GetFontCollection(out IDWriteFontCollection fontCollection);

        [PreserveSig]
        new uint GetFontFamilyNameLength();

        new void GetFontFamilyName(PWSTR fontFamilyName, uint nameSize);

        [PreserveSig]
        new DWRITE_FONT_WEIGHT GetFontWeight();

        [PreserveSig]
        new DWRITE_FONT_STYLE GetFontStyle();

        [PreserveSig]
        new DWRITE_FONT_STRETCH GetFontStretch();

        [PreserveSig]
        new float GetFontSize();

        [PreserveSig]
        new uint GetLocaleNameLength();

        new void GetLocaleName(PWSTR localeName, uint nameSize);

        /// <summary>
        /// Changes the box that lines wrap in, so line and text metrics read before this call no
        /// longer match the layout.
        /// </summary>
        void SetMaxWidth(float maxWidth);

        void SetMaxHeight(float maxHeight);

        /// <summary>
        /// Each range setter affects positions from startPosition up to startPosition + length and
        /// leaves positions outside that span as they were.
        /// </summary>
        void SetFontCollection(IDWriteFontCollection fontCollection, DWRITE_TEXT_RANGE textRange);

        void SetFontFamilyName(PCWSTR fontFamilyName, DWRITE_TEXT_RANGE textRange);

        void SetFontWeight(DWRITE_FONT_WEIGHT fontWeight, DWRITE_TEXT_RANGE textRange);

        void SetFontStyle(DWRITE_FONT_STYLE fontStyle, DWRITE_TEXT_RANGE textRange);

        void SetFontStretch(DWRITE_FONT_STRETCH fontStretch, DWRITE_TEXT_RANGE textRange);

        void SetFontSize(float fontSize, DWRITE_TEXT_RANGE textRange);

        void SetUnderline(BOOL hasUnderline, DWRITE_TEXT_RANGE textRange);

        void SetStrikethrough(BOOL hasStrikethrough, DWRITE_TEXT_RANGE textRange);

        /// <summary>
        /// The object goes over as a bare IUnknown, and the renderer receives it again as
        /// clientDrawingEffect for runs inside the range.
        /// </summary>
        void SetDrawingEffect([MarshalAs(UnmanagedType.IUnknown)] object drawingEffect, DWRITE_TEXT_RANGE textRange);

        void SetInlineObject(IDWriteInlineObject inlineObject, DWRITE_TEXT_RANGE textRange);

        void SetTypography(IDWriteTypography typography, DWRITE_TEXT_RANGE textRange);

        void SetLocaleName(PCWSTR localeName, DWRITE_TEXT_RANGE textRange);

        [PreserveSig]
        float GetMaxWidth();

        [PreserveSig]
        float GetMaxHeight();

        /// <summary>
        /// Overloads the inherited GetFontCollection by signature; this form reads the value at one
        /// text position, and a non-null textRange receives the span over which that same value
        /// holds.
        /// </summary>
        unsafe void GetFontCollection(uint currentPosition, out IDWriteFontCollection fontCollection, [Optional] DWRITE_TEXT_RANGE* textRange);

        /// <summary>
        /// Reports the length without the terminator, so the buffer for the positional
        /// GetFontFamilyName needs one more character.
        /// </summary>
        unsafe void GetFontFamilyNameLength(uint currentPosition, out uint nameLength, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetFontFamilyName(uint currentPosition, PWSTR fontFamilyName, uint nameSize, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetFontWeight(uint currentPosition, DWRITE_FONT_WEIGHT* fontWeight, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetFontStyle(uint currentPosition, DWRITE_FONT_STYLE* fontStyle, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetFontStretch(uint currentPosition, DWRITE_FONT_STRETCH* fontStretch, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetFontSize(uint currentPosition, out float fontSize, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetUnderline(uint currentPosition, BOOL* hasUnderline, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetStrikethrough(uint currentPosition, BOOL* hasStrikethrough, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetDrawingEffect(uint currentPosition, [MarshalAs(UnmanagedType.IUnknown)] out object drawingEffect, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetInlineObject(uint currentPosition, out IDWriteInlineObject inlineObject, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetTypography(uint currentPosition, out IDWriteTypography typography, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetLocaleNameLength(uint currentPosition, out uint nameLength, [Optional] DWRITE_TEXT_RANGE* textRange);

        unsafe void GetLocaleName(uint currentPosition, PWSTR localeName, uint nameSize, [Optional] DWRITE_TEXT_RANGE* textRange);

        /// <summary>
        /// clientDrawingContext is passed unchanged to every renderer callback, which lets one
        /// renderer object serve many draw targets.
        /// </summary>
        unsafe void Draw([Optional] void* clientDrawingContext, IDWriteTextRenderer renderer, float originX, float originY);

        /// <summary>
        /// lineMetrics must hold maxLineCount entries, and actualLineCount reports how many lines
        /// the layout has.
        /// </summary>
        unsafe void GetLineMetrics([Optional] DWRITE_LINE_METRICS* lineMetrics, uint maxLineCount, out uint actualLineCount);

        unsafe void GetMetrics(DWRITE_TEXT_METRICS* textMetrics);

        unsafe void GetOverhangMetrics(DWRITE_OVERHANG_METRICS* overhangs);

        /// <summary>
        /// clusterMetrics must hold maxClusterCount entries; actualClusterCount reports how many
        /// clusters the text has.
        /// </summary>
        unsafe void GetClusterMetrics([Optional] DWRITE_CLUSTER_METRICS* clusterMetrics, uint maxClusterCount, out uint actualClusterCount);

        /// <summary>
        /// Returns the width of the widest piece of text that cannot be broken, so a max width
        /// below it cannot stop overflow.
        /// </summary>
        void DetermineMinWidth(out float minWidth);

        /// <summary>
        /// The point is taken relative to the layout origin; isTrailingHit tells which side of the
        /// hit cluster the point falls on, and isInside tells whether it lies within the text at
        /// all.
        /// </summary>
        unsafe void HitTestPoint(float pointX, float pointY, BOOL* isTrailingHit, BOOL* isInside, DWRITE_HIT_TEST_METRICS* hitTestMetrics);

        unsafe void HitTestTextPosition(uint textPosition, BOOL isTrailingHit, out float pointX, out float pointY, DWRITE_HIT_TEST_METRICS* hitTestMetrics);

        /// <summary>
        /// One range can yield several boxes, one for each line or bidi segment it covers, and
        /// originX and originY are added to every box returned.
        /// </summary>
        unsafe void HitTestTextRange(uint textPosition, uint textLength, float originX, float originY, [Optional] DWRITE_HIT_TEST_METRICS* hitTestMetrics, uint maxHitTestMetricsCount, out uint actualHitTestMetricsCount);
    }

    /// <summary>
    /// A managed class can implement this to receive the drawing callbacks from
    /// IDWriteTextLayout.Draw; the three IDWritePixelSnapping slots are redeclared first, so they
    /// keep their places at the head of the vtable.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("EF8A8135-5CC6-45FE-8825-C5A0724EB819")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextRenderer : IDWritePixelSnapping
    {
        new unsafe void IsPixelSnappingDisabled([Optional] void* clientDrawingContext, BOOL* isDisabled);

        new unsafe void GetCurrentTransform([Optional] void* clientDrawingContext, DWRITE_MATRIX* transform);

        new unsafe void GetPixelsPerDip([Optional] void* clientDrawingContext, out float pixelsPerDip);

        /// <summary>
        /// The glyph run arrives by in, so it is read only, and its arrays are valid only for the
        /// length of this callback.
        /// </summary>
        unsafe void DrawGlyphRun([Optional] void* clientDrawingContext, float baselineOriginX, float baselineOriginY, DWRITE_MEASURING_MODE measuringMode, in DWRITE_GLYPH_RUN glyphRun, DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription, [MarshalAs(UnmanagedType.IUnknown)] object clientDrawingEffect);

        unsafe void DrawUnderline([Optional] void* clientDrawingContext, float baselineOriginX, float baselineOriginY, DWRITE_UNDERLINE* underline, [MarshalAs(UnmanagedType.IUnknown)] object clientDrawingEffect);

        unsafe void DrawStrikethrough([Optional] void* clientDrawingContext, float baselineOriginX, float baselineOriginY, DWRITE_STRIKETHROUGH* strikethrough, [MarshalAs(UnmanagedType.IUnknown)] object clientDrawingEffect);

        unsafe void DrawInlineObject([Optional] void* clientDrawingContext, float originX, float originY, IDWriteInlineObject inlineObject, BOOL isSideways, BOOL isRightToLeft, [MarshalAs(UnmanagedType.IUnknown)] object clientDrawingEffect);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("55F1112B-1DC2-4B3C-9541-F46894ED85B6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTypography
    {
        /// <summary>
        /// Appends to the feature list; GetFontFeatureCount then grows by one, and the new feature
        /// sits at the last index.
        /// </summary>
        void AddFontFeature(DWRITE_FONT_FEATURE fontFeature);

        [PreserveSig]
        uint GetFontFeatureCount();

        /// <summary>
        /// fontFeatureIndex must be below GetFontFeatureCount(), and the feature is written through
        /// the pointer.
        /// </summary>
        unsafe void GetFontFeature(uint fontFeatureIndex, DWRITE_FONT_FEATURE* fontFeature);
    }

    /// <summary>
    /// Has no methods of its own: it is an opaque token handed back to the analyzer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("14885CC9-BAB0-4F90-B6ED-5C366A2CD03D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteNumberSubstitution
    {
    }

    /// <summary>
    /// Each Analyze method pulls text from the analysis source and pushes its results into the sink
    /// as callbacks, covering only positions from textPosition up to textPosition + textLength.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("B7E6163E-7F46-43B4-84B3-E4E6249C365D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextAnalyzer
    {
        void AnalyzeScript(IDWriteTextAnalysisSource analysisSource, uint textPosition, uint textLength, IDWriteTextAnalysisSink analysisSink);

        void AnalyzeBidi(IDWriteTextAnalysisSource analysisSource, uint textPosition, uint textLength, IDWriteTextAnalysisSink analysisSink);

        void AnalyzeNumberSubstitution(IDWriteTextAnalysisSource analysisSource, uint textPosition, uint textLength, IDWriteTextAnalysisSink analysisSink);

        void AnalyzeLineBreakpoints(IDWriteTextAnalysisSource analysisSource, uint textPosition, uint textLength, IDWriteTextAnalysisSink analysisSink);

        /// <summary>
        /// SizeParamIndex ties clusterMap to textLength (parameter 1) and glyphIndices to
        /// maxGlyphCount (parameter 11), so with textLength 4 and maxGlyphCount 8 the marshaller
        /// copies back 4 and 8 elements; textProps needs textLength entries and glyphProps needs
        /// maxGlyphCount.
        /// </summary>
        unsafe void GetGlyphs(PCWSTR textString, uint textLength, IDWriteFontFace fontFace, BOOL isSideways, BOOL isRightToLeft, DWRITE_SCRIPT_ANALYSIS* scriptAnalysis, PCWSTR localeName, IDWriteNumberSubstitution numberSubstitution, [Optional] DWRITE_TYPOGRAPHIC_FEATURES** features, [Optional] uint* featureRangeLengths, uint featureRanges, uint maxGlyphCount, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] clusterMap, DWRITE_SHAPING_TEXT_PROPERTIES* textProps, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 11)] ushort[] glyphIndices, DWRITE_SHAPING_GLYPH_PROPERTIES* glyphProps, out uint actualGlyphCount);

        /// <summary>
        /// Takes the outputs of GetGlyphs with glyphCount set to its actualGlyphCount; parameter 3
        /// is textLength and parameter 6 is glyphCount, so glyphIndices, glyphAdvances and
        /// glyphOffsets each need glyphCount entries.
        /// </summary>
        unsafe void GetGlyphPlacements(PCWSTR textString, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] ushort[] clusterMap, DWRITE_SHAPING_TEXT_PROPERTIES* textProps, uint textLength, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] ushort[] glyphIndices, DWRITE_SHAPING_GLYPH_PROPERTIES* glyphProps, uint glyphCount, IDWriteFontFace fontFace, float fontEmSize, BOOL isSideways, BOOL isRightToLeft, DWRITE_SCRIPT_ANALYSIS* scriptAnalysis, PCWSTR localeName, [Optional] DWRITE_TYPOGRAPHIC_FEATURES** features, [Optional] uint* featureRangeLengths, uint featureRanges, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] glyphAdvances, DWRITE_GLYPH_OFFSET* glyphOffsets);

        /// <summary>
        /// Has the same array sizing as GetGlyphPlacements (textLength at parameter 3, glyphCount
        /// at 6), plus pixelsPerDip and an optional transform, so that the advances can match GDI's
        /// pixel-rounded measurement.
        /// </summary>
        unsafe void GetGdiCompatibleGlyphPlacements(PCWSTR textString, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] ushort[] clusterMap, DWRITE_SHAPING_TEXT_PROPERTIES* textProps, uint textLength, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] ushort[] glyphIndices, DWRITE_SHAPING_GLYPH_PROPERTIES* glyphProps, uint glyphCount, IDWriteFontFace fontFace, float fontEmSize, float pixelsPerDip, [Optional] DWRITE_MATRIX* transform, BOOL useGdiNatural, BOOL isSideways, BOOL isRightToLeft, DWRITE_SCRIPT_ANALYSIS* scriptAnalysis, PCWSTR localeName, [Optional] DWRITE_TYPOGRAPHIC_FEATURES** features, [Optional] uint* featureRangeLengths, uint featureRanges, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] glyphAdvances, DWRITE_GLYPH_OFFSET* glyphOffsets);
    }

    /// <summary>
    /// Draws glyph runs into a bitmap behind a GDI memory device context, which is reached through
    /// GetMemoryDC.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.1")]
    [ComImport]
    [Guid("5E5A32A3-8DFF-4773-9FF6-0696EAB77267")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteBitmapRenderTarget
    {
        unsafe void DrawGlyphRun(float baselineOriginX, float baselineOriginY, DWRITE_MEASURING_MODE measuringMode, in DWRITE_GLYPH_RUN glyphRun, IDWriteRenderingParams renderingParams, COLORREF textColor, [Optional] RECT* blackBoxRect);

        /// <summary>
        /// PreserveSig because the native method returns the HDC itself and not an HRESULT; the
        /// handle belongs to the target.
        /// </summary>
        [PreserveSig]
        HDC GetMemoryDC();

        [PreserveSig]
        float GetPixelsPerDip();

        void SetPixelsPerDip(float pixelsPerDip);

        unsafe void GetCurrentTransform(DWRITE_MATRIX* transform);

        /// <summary>
        /// The pointer is optional, so null can be passed instead of a matrix.
        /// </summary>
        unsafe void SetCurrentTransform([Optional] DWRITE_MATRIX* transform);

        unsafe void GetSize(SIZE* size);

        /// <summary>
        /// Sets a new pixel size for the bitmap behind the memory DC.
        /// </summary>
        void Resize(uint width, uint height);
    }

    /// <summary>
    /// GetResult hands back the outcome of the download as a value, so it keeps its HRESULT.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows10.0.10240")]
    [ComImport]
    [Guid("CE25F8FD-863B-4D13-9651-C1F88DC73FE2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteAsyncResult
    {
        /// <summary>
        /// Returns a handle that can be waited on until the download finishes; GetResult then gives
        /// its outcome.
        /// </summary>
        [PreserveSig]
        HANDLE GetWaitHandle();

        [PreserveSig]
        HRESULT GetResult();
    }

    /// <summary>
    /// The current run is owned by the enumerator and stays valid until the next MoveNext. Its
    /// fontFace is a raw COM pointer there, so copy the other fields rather than read the face
    /// through this pointer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows8.1")]
    [ComImport]
    [Guid("D31FBE17-F157-41A2-8D24-CB779E0560E8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteColorGlyphRunEnumerator
    {
        /// <summary>
        /// Call this in a loop until hasRun comes back zero, and call GetCurrentRun only after a
        /// call that set hasRun to nonzero.
        /// </summary>
        unsafe void MoveNext(BOOL* hasRun);

        /// <summary>
        /// Receives a pointer to a struct the enumerator owns, so do not free it.
        /// </summary>
        unsafe void GetCurrentRun(DWRITE_COLOR_GLYPH_RUN** colorGlyphRun);
    }

    /// <summary>
    /// Redeclares both base slots first, then adds a third slot that returns the extended run type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows10.0.10240")]
    [ComImport]
    [Guid("7C5F86DA-C7A1-4F05-B8E1-55A179FE5A35")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteColorGlyphRunEnumerator1 : IDWriteColorGlyphRunEnumerator
    {
        new unsafe void MoveNext(BOOL* hasRun);

        new unsafe void GetCurrentRun(DWRITE_COLOR_GLYPH_RUN** colorGlyphRun);

        /// <summary>
        /// Overloads GetCurrentRun by pointer type, and it is the third vtable slot, so it must
        /// stay after the two redeclared methods.
        /// </summary>
        unsafe void GetCurrentRun(DWRITE_COLOR_GLYPH_RUN1** colorGlyphRun);
    }
}
