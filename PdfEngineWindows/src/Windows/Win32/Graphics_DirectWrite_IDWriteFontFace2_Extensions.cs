/*
 * Wraps IDWriteFontFace2 methods so they take arrays, spans and out variables. Where a method
 * takes both an input and an output buffer, their lengths must agree or ArgumentException is
 * thrown before any interface call; a null array counts as length 0. The pointer-and-count pair is
 * then built from the pinned buffer and its length. Plain outputs are pinned with fixed just for
 * the one call. GetUnicodeRanges is the only method that returns the interface's result code.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontFace2_Extensions
{
    /// <summary>
    /// Selected over the DWRITE_FONT_METRICS1 overload when the out variable is declared as
    /// DWRITE_FONT_METRICS. Out argument types must match exactly.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontFaceMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetricsPointer = &fontFaceMetrics)
        {
            @this.GetMetrics(fontFaceMetricsPointer);
        }
    }

    /// <summary>
    /// glyphMetrics is pinned first, then its length is checked against glyphIndices, and that
    /// length becomes the count. For example, 2 indices and a 2-element span send count 2, while 2
    /// and 3 throw.
    /// </summary>
    internal static unsafe void GetDesignGlyphMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, ushort[]? glyphIndices, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS> glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* glyphMetricsPointer = glyphMetrics)
        {
            if ((glyphIndices is null ? 0 : glyphIndices.Length) != glyphMetrics.Length)
            {
                throw new global::System.ArgumentException();
            }

            @this.GetDesignGlyphMetrics(glyphIndices, (uint)glyphMetrics.Length, glyphMetricsPointer, isSideways);
        }
    }

    /// <summary>
    /// The count is taken from the glyphIndices output array once its length equals codePoints'. A
    /// null codePoints with an empty glyphIndices passes with count 0.
    /// </summary>
    internal static void GetGlyphIndices(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, uint[]? codePoints, ushort[]? glyphIndices)
    {
        if ((codePoints is null ? 0 : codePoints.Length) != (glyphIndices is null ? 0 : glyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetGlyphIndices(codePoints, glyphIndices is null ? 0 : (uint)glyphIndices.Length, glyphIndices);
    }

    /// <summary>
    /// Three outputs are pinned in nested fixed blocks, and tableSize is forwarded as an ordinary
    /// out argument. The pointers stored into tableData and tableContext are handed to the caller
    /// untouched.
    /// </summary>
    internal static unsafe void TryGetFontTable(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, uint openTypeTableTag, out void* tableData, out uint tableSize, out void* tableContext, out global::Windows.Win32.Foundation.BOOL exists)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* existsPointer = &exists)
        {
            fixed (void** tableContextPointer = &tableContext)
            {
                fixed (void** tableDataPointer = &tableData)
                {
                    @this.TryGetFontTable(openTypeTableTag, tableDataPointer, out tableSize, tableContextPointer, existsPointer);
                }
            }
        }
    }

    /// <summary>
    /// Each glyph needs one advance and one offset. For example, 3 indices, 2 advances and 3
    /// offsets fail the first check. Once both checks pass, glyphOffsets.Length, which now equals
    /// the index count, is sent as the glyph count.
    /// </summary>
    internal static unsafe void GetGlyphRunOutline(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, float emSize, ushort[]? glyphIndices, global::System.ReadOnlySpan<float> glyphAdvances, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET> glyphOffsets, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, global::Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET* glyphOffsetsPointer = glyphOffsets)
        {
            fixed (float* glyphAdvancesPointer = glyphAdvances)
            {
                if ((glyphIndices is null ? 0 : glyphIndices.Length) != glyphAdvances.Length)
                {
                    throw new global::System.ArgumentException();
                }

                if ((glyphIndices is null ? 0 : glyphIndices.Length) != glyphOffsets.Length)
                {
                    throw new global::System.ArgumentException();
                }

                @this.GetGlyphRunOutline(emSize, glyphIndices, glyphAdvancesPointer, glyphOffsetsPointer, (uint)glyphOffsets.Length, isSideways, isRightToLeft, geometrySink);
            }
        }
    }

    /// <summary>
    /// The only output, renderingMode, is written through its pinned address. All other arguments
    /// are forwarded unchanged.
    /// </summary>
    internal static unsafe void GetRecommendedRenderingMode(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, float emSize, float pixelsPerDip, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams renderingParams, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE renderingMode)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingModePointer = &renderingMode)
        {
            @this.GetRecommendedRenderingMode(emSize, pixelsPerDip, measuringMode, renderingParams, renderingModePointer);
        }
    }

    /// <summary>
    /// Chosen when the out variable is declared as DWRITE_FONT_METRICS1, the wider metrics struct.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1 fontMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetricsPointer = &fontMetrics)
        {
            @this.GetMetrics(fontMetricsPointer);
        }
    }

    /// <summary>
    /// caretMetrics is pinned for the call so the interface can write it in place.
    /// </summary>
    internal static unsafe void GetCaretMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS caretMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS* caretMetricsPointer = &caretMetrics)
        {
            @this.GetCaretMetrics(caretMetricsPointer);
        }
    }

    /// <summary>
    /// The span length is the capacity the interface is told about. Its HRESULT and
    /// actualRangeCount go straight back to the caller unchanged, for example to decide whether a
    /// larger span is needed.
    /// </summary>
    internal static unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE> unicodeRanges, out uint actualRangeCount)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRangesPointer = unicodeRanges)
        {
            return @this.GetUnicodeRanges((uint)unicodeRanges.Length, unicodeRangesPointer, out actualRangeCount);
        }
    }

    /// <summary>
    /// Count first, then indices, then the output. The count is glyphAdvances.Length, which the
    /// check has forced to equal glyphIndices.Length.
    /// </summary>
    internal static void GetDesignGlyphAdvances(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, ushort[]? glyphIndices, int[]? glyphAdvances, global::Windows.Win32.Foundation.BOOL isSideways)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvances is null ? 0 : glyphAdvances.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetDesignGlyphAdvances(glyphAdvances is null ? 0 : (uint)glyphAdvances.Length, glyphIndices, glyphAdvances, isSideways);
    }

    /// <summary>
    /// One adjustment slot per glyph index is required; for example, 4 and 4 send count 4, while 4
    /// and 3 throw. Null arrays count as length 0.
    /// </summary>
    internal static void GetKerningPairAdjustments(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, ushort[]? glyphIndices, int[]? glyphAdvanceAdjustments)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvanceAdjustments is null ? 0 : glyphAdvanceAdjustments.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetKerningPairAdjustments(glyphAdvanceAdjustments is null ? 0 : (uint)glyphAdvanceAdjustments.Length, glyphIndices, glyphAdvanceAdjustments);
    }

    /// <summary>
    /// Both arrays must be equally long, with a null array counting as 0. The count is taken from
    /// verticalGlyphIndices.
    /// </summary>
    internal static void GetVerticalGlyphVariants(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, ushort[]? nominalGlyphIndices, ushort[]? verticalGlyphIndices)
    {
        if ((nominalGlyphIndices is null ? 0 : nominalGlyphIndices.Length) != (verticalGlyphIndices is null ? 0 : verticalGlyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetVerticalGlyphVariants(verticalGlyphIndices is null ? 0 : (uint)verticalGlyphIndices.Length, nominalGlyphIndices, verticalGlyphIndices);
    }

    /// <summary>
    /// The number of entries requested is the span length, starting at firstEntryIndex. For
    /// example, firstEntryIndex 2 with a 3-element span asks for entries 2, 3 and 4 of palette
    /// colorPaletteIndex. An empty span pins to null and sends count 0.
    /// </summary>
    internal static unsafe void GetPaletteEntries(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace2 @this, uint colorPaletteIndex, uint firstEntryIndex, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_COLOR_F> paletteEntries)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_COLOR_F* paletteEntriesPointer = paletteEntries)
        {
            @this.GetPaletteEntries(colorPaletteIndex, firstEntryIndex, (uint)paletteEntries.Length, paletteEntriesPointer);
        }
    }
}
