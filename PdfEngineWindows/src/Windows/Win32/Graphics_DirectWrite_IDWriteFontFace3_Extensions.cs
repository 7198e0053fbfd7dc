/*
 * Exposes IDWriteFontFace3 methods through arrays, spans, strings and out variables. Paired
 * buffers are checked for equal length, with null counting as 0, and ArgumentException is thrown
 * before the interface runs on a mismatch. Counts are then derived from those lengths. Single
 * outputs and strings are pinned with fixed only around one call, so no pointer survives it.
 * Beyond the members shared with IDWriteFontFace2, this covers PANOSE data, informational strings
 * and local-availability checks for characters and glyphs.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontFace3_Extensions
{
    /// <summary>
    /// Picked over the DWRITE_FONT_METRICS1 overload when the caller's out variable has type
    /// DWRITE_FONT_METRICS, because out types must match exactly.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontFaceMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetricsPointer = &fontFaceMetrics)
        {
            @this.GetMetrics(fontFaceMetricsPointer);
        }
    }

    /// <summary>
    /// glyphMetrics.Length is the count sent, so the span must have one slot per glyph index. For
    /// example, 0 indices with a 1-element span throws.
    /// </summary>
    internal static unsafe void GetDesignGlyphMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, ushort[]? glyphIndices, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS> glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways)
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
    /// codePoints and glyphIndices must have equal lengths. The count comes from glyphIndices; for
    /// example, 7 and 7 send 7, while null and null send 0.
    /// </summary>
    internal static void GetGlyphIndices(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, uint[]? codePoints, ushort[]? glyphIndices)
    {
        if ((codePoints is null ? 0 : codePoints.Length) != (glyphIndices is null ? 0 : glyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetGlyphIndices(codePoints, glyphIndices is null ? 0 : (uint)glyphIndices.Length, glyphIndices);
    }

    /// <summary>
    /// tableData, tableContext and exists are pinned in nested fixed blocks, and tableSize uses the
    /// interface's own out parameter. Nothing here reads or frees the returned table pointers.
    /// </summary>
    internal static unsafe void TryGetFontTable(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, uint openTypeTableTag, out void* tableData, out uint tableSize, out void* tableContext, out global::Windows.Win32.Foundation.BOOL exists)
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
    /// Two checks tie advances and offsets to the glyph count. With 5 indices, a 5-element advance
    /// span and a 4-element offset span, the second check throws. After both pass,
    /// glyphOffsets.Length is the count sent with the pinned pointers.
    /// </summary>
    internal static unsafe void GetGlyphRunOutline(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, float emSize, ushort[]? glyphIndices, global::System.ReadOnlySpan<float> glyphAdvances, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET> glyphOffsets, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, global::Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink)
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
    /// renderingMode is the only value written back, through its pinned address.
    /// </summary>
    internal static unsafe void GetRecommendedRenderingMode(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, float emSize, float pixelsPerDip, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams renderingParams, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE renderingMode)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingModePointer = &renderingMode)
        {
            @this.GetRecommendedRenderingMode(emSize, pixelsPerDip, measuringMode, renderingParams, renderingModePointer);
        }
    }

    /// <summary>
    /// Chosen when the out variable is declared as DWRITE_FONT_METRICS1.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1 fontMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetricsPointer = &fontMetrics)
        {
            @this.GetMetrics(fontMetricsPointer);
        }
    }

    /// <summary>
    /// caretMetrics is written in place through a pointer valid only inside the fixed block.
    /// </summary>
    internal static unsafe void GetCaretMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS caretMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_CARET_METRICS* caretMetricsPointer = &caretMetrics)
        {
            @this.GetCaretMetrics(caretMetricsPointer);
        }
    }

    /// <summary>
    /// The span length is the capacity offered. For example, an empty span gives a null pointer and
    /// capacity 0. The HRESULT is returned as is, alongside actualRangeCount.
    /// </summary>
    internal static unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE> unicodeRanges, out uint actualRangeCount)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRangesPointer = unicodeRanges)
        {
            return @this.GetUnicodeRanges((uint)unicodeRanges.Length, unicodeRangesPointer, out actualRangeCount);
        }
    }

    /// <summary>
    /// glyphAdvances.Length becomes the leading count argument after the check matches it to
    /// glyphIndices.Length.
    /// </summary>
    internal static void GetDesignGlyphAdvances(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, ushort[]? glyphIndices, int[]? glyphAdvances, global::Windows.Win32.Foundation.BOOL isSideways)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvances is null ? 0 : glyphAdvances.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetDesignGlyphAdvances(glyphAdvances is null ? 0 : (uint)glyphAdvances.Length, glyphIndices, glyphAdvances, isSideways);
    }

    /// <summary>
    /// The output array supplies the count and must be the same length as glyphIndices. For
    /// example, 8 and 8 send count 8.
    /// </summary>
    internal static void GetKerningPairAdjustments(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, ushort[]? glyphIndices, int[]? glyphAdvanceAdjustments)
    {
        if ((glyphIndices is null ? 0 : glyphIndices.Length) != (glyphAdvanceAdjustments is null ? 0 : glyphAdvanceAdjustments.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetKerningPairAdjustments(glyphAdvanceAdjustments is null ? 0 : (uint)glyphAdvanceAdjustments.Length, glyphIndices, glyphAdvanceAdjustments);
    }

    /// <summary>
    /// Count comes from verticalGlyphIndices after the check matches it to nominalGlyphIndices. For
    /// example, a null and an empty array both count as 0 and pass.
    /// </summary>
    internal static void GetVerticalGlyphVariants(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, ushort[]? nominalGlyphIndices, ushort[]? verticalGlyphIndices)
    {
        if ((nominalGlyphIndices is null ? 0 : nominalGlyphIndices.Length) != (verticalGlyphIndices is null ? 0 : verticalGlyphIndices.Length))
        {
            throw new global::System.ArgumentException();
        }

        @this.GetVerticalGlyphVariants(verticalGlyphIndices is null ? 0 : (uint)verticalGlyphIndices.Length, nominalGlyphIndices, verticalGlyphIndices);
    }

    /// <summary>
    /// Requests paletteEntries.Length colors starting at firstEntryIndex. For example,
    /// firstEntryIndex 0 with a 4-element span asks for entries 0 to 3.
    /// </summary>
    internal static unsafe void GetPaletteEntries(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, uint colorPaletteIndex, uint firstEntryIndex, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_COLOR_F> paletteEntries)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_COLOR_F* paletteEntriesPointer = paletteEntries)
        {
            @this.GetPaletteEntries(colorPaletteIndex, firstEntryIndex, (uint)paletteEntries.Length, paletteEntriesPointer);
        }
    }

    /// <summary>
    /// panose is filled through its pinned address during the single interface call.
    /// </summary>
    internal static unsafe void GetPanose(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_PANOSE panose)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_PANOSE* panosePointer = &panose)
        {
            @this.GetPanose(panosePointer);
        }
    }

    /// <summary>
    /// exists is pinned and passed as a pointer, while informationalStrings uses the interface
    /// method's own out parameter.
    /// </summary>
    internal static unsafe void GetInformationalStrings(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, global::Windows.Win32.Graphics.DirectWrite.DWRITE_INFORMATIONAL_STRING_ID informationalStringID, out global::Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings informationalStrings, out global::Windows.Win32.Foundation.BOOL exists)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* existsPointer = &exists)
        {
            @this.GetInformationalStrings(informationalStringID, out informationalStrings, existsPointer);
        }
    }

    /// <summary>
    /// characterCount is forwarded exactly as given and is not derived from or checked against
    /// characters.Length. The caller must keep it consistent with the string. A null string pins to
    /// a null pointer.
    /// </summary>
    internal static unsafe void AreCharactersLocal(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, string characters, uint characterCount, global::Windows.Win32.Foundation.BOOL enqueueIfNotLocal, out global::Windows.Win32.Foundation.BOOL isLocal)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* isLocalPointer = &isLocal)
        {
            fixed (char* charactersPointer = characters)
            {
                @this.AreCharactersLocal((global::Windows.Win32.Foundation.PCWSTR)charactersPointer, characterCount, enqueueIfNotLocal, isLocalPointer);
            }
        }
    }

    /// <summary>
    /// The count comes from glyphIndices, with null counting as 0. With only one array there is no
    /// length check; isLocal is written through its pinned address.
    /// </summary>
    internal static unsafe void AreGlyphsLocal(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace3 @this, ushort[]? glyphIndices, global::Windows.Win32.Foundation.BOOL enqueueIfNotLocal, out global::Windows.Win32.Foundation.BOOL isLocal)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* isLocalPointer = &isLocal)
        {
            @this.AreGlyphsLocal(glyphIndices, glyphIndices is null ? 0 : (uint)glyphIndices.Length, enqueueIfNotLocal, isLocalPointer);
        }
    }
}
