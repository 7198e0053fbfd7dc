/*
 * Adapts IDWriteFontFace1 calls so callers pass arrays, spans and out variables in place of
 * pointer-and-count pairs. Buffer methods take the element count from an array or span length, and
 * they count a null array as length 0. Where an input and an output buffer are paired, a length
 * mismatch throws ArgumentException before the interface is reached. Single outputs are pinned
 * with fixed only for the duration of one call. GetUnicodeRanges returns the interface's HRESULT;
 * the other methods return nothing.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontFace1_Extensions
{
    /// <summary>
    /// This overload and the DWRITE_FONT_METRICS1 one below are told apart only by the declared
    /// type of the out variable, because out argument types must match exactly.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontFaceMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetricsPointer = &fontFaceMetrics)
        {
            @this.GetMetrics(fontFaceMetricsPointer);
        }
    }

    /// <summary>
    /// The count sent is glyphMetrics.Length, which the check has made equal to the number of
    /// indices. For example, 3 indices with a 2-element span throws. Null indices with an empty
    /// span pass with count 0 and a null pinned pointer.
    /// </summary>
    internal static unsafe void GetDesignGlyphMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, ushort[]? glyphIndices, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS> glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways)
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
    /// glyphIndices is the output array and its length supplies the count. codePoints must be the
    /// same length, with null counting as 0. For example, 5 code points and 5 slots send count 5,
    /// while 5 and 4 throw.
    /// </summary>
    internal static void GetGlyphIndices(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, uint[]? codePoints, ushort[]? glyphIndices)
    {
        if ((codePoints is null ? 0 : codePoints.Length) != (glyphIndices is null ? 0 : glyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetGlyphIndices(codePoints, glyphIndices is null ? 0 : (uint)glyphIndices.Length, glyphIndices);
    }

    /// <summary>
    /// tableData, tableContext and exists are pinned in nested fixed blocks, while tableSize goes
    /// through as a plain out argument. This method neither reads nor frees the raw pointers
    /// written into tableData and tableContext.
    /// </summary>
    internal static unsafe void TryGetFontTable(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, uint openTypeTableTag, out void* tableData, out uint tableSize, out void* tableContext, out global::Windows.Win32.Foundation.BOOL exists)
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
    /// Advances and offsets must each have one entry per glyph index. With 4 indices, 4 advances
    /// and 3 offsets, the first check passes and the second throws. After both checks, the count
    /// passed (glyphOffsets.Length) equals the glyph count.
    /// </summary>
    internal static unsafe void GetGlyphRunOutline(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, float emSize, ushort[]? glyphIndices, global::System.ReadOnlySpan<float> glyphAdvances, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET> glyphOffsets, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, global::Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink)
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
    /// emSize, pixelsPerDip, measuringMode and renderingParams pass through unchanged. The
    /// resulting mode is written into the pinned renderingMode.
    /// </summary>
    internal static unsafe void GetRecommendedRenderingMode(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, float emSize, float pixelsPerDip, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams renderingParams, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE renderingMode)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingModePointer = &renderingMode)
        {
            @this.GetRecommendedRenderingMode(emSize, pixelsPerDip, measuringMode, renderingParams, renderingModePointer);
        }
    }

    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1 fontMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetricsPointer = &fontMetrics)
        {
            @this.GetMetrics(fontMetricsPointer);
        }
    }

    /// <summary>
    /// The caret metrics struct is written through a pointer that lives only inside the fixed
    /// block.
    /// </summary>
    internal static unsafe void GetCaretMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS caretMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS* caretMetricsPointer = &caretMetrics)
        {
            @this.GetCaretMetrics(caretMetricsPointer);
        }
    }

    /// <summary>
    /// Capacity is the span length: a 16-element span allows up to 16 ranges. The HRESULT is
    /// returned rather than thrown, so the caller must check it together with actualRangeCount.
    /// </summary>
    internal static unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE> unicodeRanges, out uint actualRangeCount)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRangesPointer = unicodeRanges)
        {
            return @this.GetUnicodeRanges((uint)unicodeRanges.Length, unicodeRangesPointer, out actualRangeCount);
        }
    }

    /// <summary>
    /// The interface takes the count first, then indices, then outputs. The count comes from
    /// glyphAdvances, which the check ties to glyphIndices, so two null arrays send count 0.
    /// </summary>
    internal static void GetDesignGlyphAdvances(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, ushort[]? glyphIndices, int[]? glyphAdvances, global::Windows.Win32.Foundation.BOOL isSideways)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvances is null ? 0 : glyphAdvances.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetDesignGlyphAdvances(glyphAdvances is null ? 0 : (uint)glyphAdvances.Length, glyphIndices, glyphAdvances, isSideways);
    }

    /// <summary>
    /// glyphAdvanceAdjustments supplies the count and must match glyphIndices in length. For
    /// example, 10 indices with a 9-slot array throw before the call.
    /// </summary>
    internal static void GetKerningPairAdjustments(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, ushort[]? glyphIndices, int[]? glyphAdvanceAdjustments)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvanceAdjustments is null ? 0 : glyphAdvanceAdjustments.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetKerningPairAdjustments(glyphAdvanceAdjustments is null ? 0 : (uint)glyphAdvanceAdjustments.Length, glyphIndices, glyphAdvanceAdjustments);
    }

    /// <summary>
    /// verticalGlyphIndices supplies the count and must match nominalGlyphIndices in length. For
    /// example, lengths 6 and 5 throw, and two nulls send 0.
    /// </summary>
    internal static void GetVerticalGlyphVariants(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace1 @this, ushort[]? nominalGlyphIndices, ushort[]? verticalGlyphIndices)
    {
        if ((nominalGlyphIndices is null ? 0 : nominalGlyphIndices.Length) != (verticalGlyphIndices is null ? 0 : verticalGlyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetVerticalGlyphVariants(verticalGlyphIndices is null ? 0 : (uint)verticalGlyphIndices.Length, nominalGlyphIndices, verticalGlyphIndices);
    }
}
