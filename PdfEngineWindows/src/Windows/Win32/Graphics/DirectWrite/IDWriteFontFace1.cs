/*
 * Extends the font face with caret metrics, Unicode range lists, design and GDI-compatible
 * advances, and kerning pair adjustments. It also adds a rendering-mode query that takes separate
 * DPI values and an outline threshold, plus vertical glyph variants. Its first fifteen members
 * repeat the base face interface in identical order, because COM interop builds the vtable only
 * from the members this interface declares. The additions start at the second GetMetrics. Where a
 * name appears twice, each declaration is its own native slot, and C# picks one by parameter
 * types, for example DWRITE_FONT_METRICS versus DWRITE_FONT_METRICS1.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("A71EFDB4-9FDB-4838-AD90-CFC3BE8C3DAF")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontFace1 : IDWriteFontFace
    {
        /// <summary>
        /// Slot order from here through GetGdiCompatibleGlyphMetrics must match the base face
        /// exactly. Swapping two lines sends calls to the wrong native function with mismatched
        /// arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FACE_TYPE GetType();
        /// <summary>
        /// Marshalled like the base GetFiles: the updated numberOfFiles bounds the returned
        /// fontFiles entries.
        /// </summary>
        void GetFiles(ref uint numberOfFiles, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFile[] fontFiles);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new uint GetIndex();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_SIMULATIONS GetSimulations();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsSymbolFont();
        /// <summary>
        /// Fills the smaller DWRITE_FONT_METRICS; the METRICS1 overload further down uses its own
        /// later slot.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        unsafe void GetMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetrics);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        ushort GetGlyphCount();
        /// <summary>
        /// Results are in design units and scale by emSize / designUnitsPerEm.
        /// </summary>
        unsafe void GetDesignGlyphMetrics([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices, uint glyphCount, global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways);
        void GetGlyphIndices([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] codePoints, uint codePointCount, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices);

        /// <summary>
        /// The returned data pointer is usable only until ReleaseFontTable receives the matching
        /// context.
        /// </summary>
        unsafe void TryGetFontTable(uint openTypeTableTag, void** tableData, out uint tableSize, void** tableContext, global::Windows.Win32.Foundation.BOOL* exists);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void ReleaseFontTable(void* tableContext);

        unsafe void GetGlyphRunOutline(float emSize, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4)] ushort[] glyphIndices, [global::System.Runtime.InteropServices.Optional] float* glyphAdvances, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET* glyphOffsets, uint glyphCount, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, global::Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink);

        unsafe void GetRecommendedRenderingMode(float emSize, float pixelsPerDip, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams renderingParams, global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingMode);
        unsafe void GetGdiCompatibleMetrics(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetrics);
        /// <summary>
        /// useGdiNatural selects GDI natural-mode metrics. glyphMetrics must hold glyphCount
        /// entries, and SizeParamIndex 5 refers to glyphCount.
        /// </summary>
        unsafe void GetGdiCompatibleGlyphMetrics(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, Windows.Win32.Foundation.BOOL useGdiNatural, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 5)] ushort[] glyphIndices, uint glyphCount, global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways);

        /// <summary>
        /// Fills DWRITE_FONT_METRICS1, which carries fields beyond DWRITE_FONT_METRICS, so the
        /// pointer must reference the larger struct.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void GetMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetrics);
        /// <summary>
        /// GDI-compatible form of the METRICS1 query. A null transform means identity, and
        /// pixelsPerDip is DPI / 96.
        /// </summary>
        unsafe void GetGdiCompatibleMetrics(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetrics);

        /// <summary>
        /// The caret slope is slopeRise over slopeRun, so a vertical caret has slopeRun 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void GetCaretMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS* caretMetrics);

        /// <summary>
        /// Returns the HRESULT instead of throwing, so the caller must check it. actualRangeCount
        /// reports how many DWRITE_UNICODE_RANGE entries the full list needs, which may exceed
        /// maxRangeCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(uint maxRangeCount, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRanges, out uint actualRangeCount);
        /// <summary>
        /// A nonzero result means the face is monospaced.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsMonospacedFont();
        /// <summary>
        /// glyphCount comes first here, and SizeParamIndex 0 sizes both arrays by it. glyphAdvances
        /// must be preallocated and receives design-unit widths; for example, 1229 at
        /// designUnitsPerEm 2048 and emSize 10 is 1229 * 10 / 2048, about 6 DIPs.
        /// </summary>
        void GetDesignGlyphAdvances(uint glyphCount, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] glyphIndices, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] int[] glyphAdvances, global::Windows.Win32.Foundation.BOOL isSideways);
        /// <summary>
        /// Receives one int per glyph, adjusted for GDI-compatible layout at the given emSize and
        /// pixelsPerDip. isSideways comes before glyphCount in this signature, and SizeParamIndex 5
        /// refers to glyphCount.
        /// </summary>
        unsafe void GetGdiCompatibleGlyphAdvances(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Foundation.BOOL useGdiNatural, global::Windows.Win32.Foundation.BOOL isSideways, uint glyphCount, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 5)] ushort[] glyphIndices, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 5)] int[] glyphAdvances);
        /// <summary>
        /// Writes one design-unit adjustment per glyph, to be added to the matching design advance.
        /// When HasKerningPairs returns zero, there are no pairs to apply.
        /// </summary>
        void GetKerningPairAdjustments(uint glyphCount, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] glyphIndices, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] int[] glyphAdvanceAdjustments);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL HasKerningPairs();

        /// <summary>
        /// Unlike the base overload, this one takes horizontal and vertical DPI separately, plus an
        /// optional transform and an outline threshold. Those extra arguments are how C# selects
        /// it, and renderingMode receives the result.
        /// </summary>
        unsafe void GetRecommendedRenderingMode(float fontEmSize, float dpiX, float dpiY, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Graphics.DirectWrite.DWRITE_OUTLINE_THRESHOLD outlineThreshold, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingMode);
        /// <summary>
        /// Writes one glyph per input into verticalGlyphIndices, which must hold glyphCount
        /// entries. A glyph without a vertical form comes back unchanged.
        /// </summary>
        void GetVerticalGlyphVariants(uint glyphCount, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] nominalGlyphIndices, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] ushort[] verticalGlyphIndices);
        /// <summary>
        /// When this returns zero, GetVerticalGlyphVariants would hand every glyph back unchanged,
        /// so that call can be skipped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL HasVerticalGlyphVariants();
    }
}
