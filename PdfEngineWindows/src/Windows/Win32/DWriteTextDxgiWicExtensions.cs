#pragma warning disable
namespace Windows.Win32
{
    /// <summary>
    /// Shaping wrappers for `IDWriteTextAnalyzer`: `GetGlyphs` fills glyph indices, cluster map and
    /// shaping properties, and `GetGlyphPlacements` takes those same buffers back to compute
    /// advances and offsets.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_DirectWrite_IDWriteTextAnalyzer_Extensions
    {
        /// <summary>
        /// Forwards `textProps.Length` as the text length and `glyphProps.Length` as the glyph
        /// capacity; `textString.Length` is neither read nor checked, so the string must hold at
        /// least `textProps.Length` characters. Example: a 5-character string with 5-element
        /// `clusterMap`/`textProps` and 8-element `glyphIndices`/`glyphProps` passes text length 5
        /// and capacity 8, and `actualGlyphCount` then reports how many of the 8 slots the analyzer
        /// filled. `features` is a raw pointer passed through unchanged, while
        /// `featureRangeLengths` supplies both a pointer and its element count.
        /// </summary>
        internal unsafe static void GetGlyphs(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalyzer @this, string textString, global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS scriptAnalysis, string localeName, global::Windows.Win32.Graphics.DirectWrite.IDWriteNumberSubstitution numberSubstitution, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TYPOGRAPHIC_FEATURES** features, global::System.ReadOnlySpan<uint> featureRangeLengths, ushort[] clusterMap, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_TEXT_PROPERTIES> textProps, ushort[] glyphIndices, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_GLYPH_PROPERTIES> glyphProps, out uint actualGlyphCount)
        {
            // `glyphProps` and `textProps` are written by the callee, so their pinned addresses
            // must stay stable for the whole call. An empty span's `GetPinnableReference` yields a
            // null reference, which makes the pinned pointer null.
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_GLYPH_PROPERTIES* glyphPropsLocal = &glyphProps.GetPinnableReference())
            {
                fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_TEXT_PROPERTIES* textPropsLocal = &textProps.GetPinnableReference())
                {
                    // Pins the feature range lengths. Their element count is sent separately, so
                    // an empty span sends a null pointer together with a count of 0.
                    fixed (uint* featureRangeLengthsLocal = &featureRangeLengths.GetPinnableReference())
                    {
                        // Pinning a string gives a pointer to its null-terminated characters; a
                        // null `localeName` gives a null pointer and does not throw.
                        fixed (char* localeNameLocal = localeName)
                        {
                            // `scriptAnalysis` is an `in` parameter, so this pins the caller's own
                            // variable and passes its address, not a copy made here.
                            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS* scriptAnalysisLocal = &scriptAnalysis)
                            {
                                fixed (char* textStringLocal = textString)
                                {
                                    // Each character needs one cluster map entry and one text
                                    // property entry. A null `clusterMap` counts as length 0, so
                                    // it passes only with an empty `textProps`. The bare
                                    // `ArgumentException` names neither argument.
                                    if ((clusterMap != null ? clusterMap.Length : 0) != textProps.Length)
                                    {
                                        throw new global::System.ArgumentException();
                                    }

                                    // Each glyph slot needs both an index and a property entry; if
                                    // the two buffers differed, the capacity sent from
                                    // `glyphProps.Length` could overrun `glyphIndices`.
                                    if ((glyphIndices != null ? glyphIndices.Length : 0) != glyphProps.Length)
                                    {
                                        throw new global::System.ArgumentException();
                                    }

                                    // `clusterMap` and `glyphIndices` go through as managed arrays
                                    // rather than pinned pointers; only the spans and strings were
                                    // pinned above.
                                    @this.GetGlyphs(textStringLocal, (uint)textProps.Length, fontFace, isSideways, isRightToLeft, scriptAnalysisLocal, localeNameLocal, numberSubstitution, features, featureRangeLengthsLocal, (uint)featureRangeLengths.Length, (uint)glyphProps.Length, clusterMap, textPropsLocal, glyphIndices, glyphPropsLocal, out actualGlyphCount);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike `GetGlyphs`, `textProps` and `glyphProps` are read-only inputs here, normally the
        /// buffers that `GetGlyphs` filled, cut to the real glyph count. The glyph count sent is
        /// `glyphOffsets.Length`, and the four checks below make the index, property, advance and
        /// offset buffers all that same length. The text length sent is `textProps.Length`; the
        /// string's own length is not checked.
        /// </summary>
        internal unsafe static void GetGlyphPlacements(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalyzer @this, string textString, ushort[] clusterMap, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_TEXT_PROPERTIES> textProps, ushort[] glyphIndices, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_GLYPH_PROPERTIES> glyphProps, global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace, float fontEmSize, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS scriptAnalysis, string localeName, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TYPOGRAPHIC_FEATURES** features, global::System.ReadOnlySpan<uint> featureRangeLengths, float[] glyphAdvances, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET> glyphOffsets)
        {
            // Only `glyphOffsets` is written through its pointer here. `glyphAdvances` is passed
            // as an array, and every other pinned argument is input.
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET* glyphOffsetsLocal = &glyphOffsets.GetPinnableReference())
            {
                fixed (uint* featureRangeLengthsLocal = &featureRangeLengths.GetPinnableReference())
                {
                    fixed (char* localeNameLocal = localeName)
                    {
                        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS* scriptAnalysisLocal = &scriptAnalysis)
                        {
                            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_GLYPH_PROPERTIES* glyphPropsLocal = &glyphProps.GetPinnableReference())
                            {
                                fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_SHAPING_TEXT_PROPERTIES* textPropsLocal = &textProps.GetPinnableReference())
                                {
                                    fixed (char* textStringLocal = textString)
                                    {
                                        // Same rule as in `GetGlyphs`: one cluster map entry per
                                        // character, with a null array counting as length 0.
                                        if ((clusterMap != null ? clusterMap.Length : 0) != textProps.Length)
                                        {
                                            throw new global::System.ArgumentException();
                                        }

                                        // Ties the glyph index count to the glyph property count
                                        // that `GetGlyphs` produced.
                                        if ((glyphIndices != null ? glyphIndices.Length : 0) != glyphProps.Length)
                                        {
                                            throw new global::System.ArgumentException();
                                        }

                                        // Each glyph gets exactly one advance. Example: 3 glyph
                                        // indices need a 3-element `glyphAdvances`; a null
                                        // advances array passes only when `glyphIndices` is null
                                        // or empty as well.
                                        if ((glyphIndices != null ? glyphIndices.Length : 0) != (glyphAdvances != null ? glyphAdvances.Length : 0))
                                        {
                                            throw new global::System.ArgumentException();
                                        }

                                        // This check makes `glyphOffsets.Length`, sent as the
                                        // glyph count below, equal to the index count, so no
                                        // buffer is read or written past its end.
                                        if ((glyphIndices != null ? glyphIndices.Length : 0) != glyphOffsets.Length)
                                        {
                                            throw new global::System.ArgumentException();
                                        }

                                        // Argument order differs from `GetGlyphs`: the cluster map
                                        // and glyph buffers come first, then the font face with
                                        // `fontEmSize`.
                                        @this.GetGlyphPlacements(textStringLocal, clusterMap, textPropsLocal, (uint)textProps.Length, glyphIndices, glyphPropsLocal, (uint)glyphOffsets.Length, fontFace, fontEmSize, isSideways, isRightToLeft, scriptAnalysisLocal, localeNameLocal, features, featureRangeLengthsLocal, (uint)featureRangeLengths.Length, glyphAdvances, glyphOffsetsLocal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Wrappers for `IDWriteTextFormat` getters and setters whose native signatures take pointers
    /// to structs or enums.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_DirectWrite_IDWriteTextFormat_Extensions
    {
        /// <summary>
        /// Passes the address of the caller's `trimmingOptions`; `trimmingSign` is passed through
        /// as an object reference unchanged.
        /// </summary>
        internal unsafe static void SetTrimming(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat @this, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING trimmingOptions, global::Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject trimmingSign)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING* trimmingOptionsLocal = &trimmingOptions)
            {
                @this.SetTrimming(trimmingOptionsLocal, trimmingSign);
            }
        }

        /// <summary>
        /// `trimmingOptions` is pinned because the callee writes through its address.
        /// `trimmingSign` is forwarded as `out` and is declared nullable.
        /// </summary>
        internal unsafe static void GetTrimming(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING trimmingOptions, out global::Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject? trimmingSign)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING* trimmingOptionsLocal = &trimmingOptions)
            {
                @this.GetTrimming(trimmingOptionsLocal, out trimmingSign);
            }
        }

        /// <summary>
        /// Only the spacing method enum needs pinning; `lineSpacing` and `baseline` already match
        /// `out` parameters on the inner call.
        /// </summary>
        internal unsafe static void GetLineSpacing(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_SPACING_METHOD lineSpacingMethod, out float lineSpacing, out float baseline)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_SPACING_METHOD* lineSpacingMethodLocal = &lineSpacingMethod)
            {
                @this.GetLineSpacing(lineSpacingMethodLocal, out lineSpacing, out baseline);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Wrappers for `IDWriteTextLayout`: formatting getters and setters, metrics queries and hit
    /// testing, each converting `in`/`out`/`Span` arguments into pointers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_DirectWrite_IDWriteTextLayout_Extensions
    {
        /// <summary>
        /// Same shape as the `IDWriteTextFormat` version, applied to a layout.
        /// </summary>
        internal unsafe static void SetTrimming(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING trimmingOptions, global::Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject trimmingSign)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING* trimmingOptionsLocal = &trimmingOptions)
            {
                @this.SetTrimming(trimmingOptionsLocal, trimmingSign);
            }
        }

        /// <summary>
        /// Pins the `out` struct so the callee can write the trimming options directly into the
        /// caller's variable.
        /// </summary>
        internal unsafe static void GetTrimming(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING trimmingOptions, out global::Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject? trimmingSign)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_TRIMMING* trimmingOptionsLocal = &trimmingOptions)
            {
                @this.GetTrimming(trimmingOptionsLocal, out trimmingSign);
            }
        }

        /// <summary>
        /// As with text formats, only the enum output is converted to a pointer.
        /// </summary>
        internal unsafe static void GetLineSpacing(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_SPACING_METHOD lineSpacingMethod, out float lineSpacing, out float baseline)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_SPACING_METHOD* lineSpacingMethodLocal = &lineSpacingMethod)
            {
                @this.GetLineSpacing(lineSpacingMethodLocal, out lineSpacing, out baseline);
            }
        }

        /// <summary>
        /// The family name is pinned as null-terminated characters; `textRange` is a value struct
        /// passed by copy.
        /// </summary>
        internal unsafe static void SetFontFamilyName(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, string fontFamilyName, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE textRange)
        {
            fixed (char* fontFamilyNameLocal = fontFamilyName)
            {
                @this.SetFontFamilyName(fontFamilyNameLocal, textRange);
            }
        }

        /// <summary>
        /// Same pinning as `SetFontFamilyName`; a null `localeName` reaches the layout as a null
        /// pointer.
        /// </summary>
        internal unsafe static void SetLocaleName(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, string localeName, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE textRange)
        {
            fixed (char* localeNameLocal = localeName)
            {
                @this.SetLocaleName(localeNameLocal, textRange);
            }
        }

        /// <summary>
        /// `fontWeight` receives the weight at `currentPosition`. `textRange` stays a raw pointer
        /// that is passed through unchanged, so the caller owns and pins any range storage.
        /// </summary>
        internal unsafe static void GetFontWeight(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint currentPosition, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT fontWeight, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE* textRange)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT* fontWeightLocal = &fontWeight)
            {
                @this.GetFontWeight(currentPosition, fontWeightLocal, textRange);
            }
        }

        /// <summary>
        /// Same pattern as `GetFontWeight`, returning the font style at `currentPosition`.
        /// </summary>
        internal unsafe static void GetFontStyle(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint currentPosition, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE fontStyle, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE* textRange)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE* fontStyleLocal = &fontStyle)
            {
                @this.GetFontStyle(currentPosition, fontStyleLocal, textRange);
            }
        }

        /// <summary>
        /// Same pattern as `GetFontWeight`, returning the font stretch at `currentPosition`.
        /// </summary>
        internal unsafe static void GetFontStretch(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint currentPosition, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH fontStretch, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE* textRange)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH* fontStretchLocal = &fontStretch)
            {
                @this.GetFontStretch(currentPosition, fontStretchLocal, textRange);
            }
        }

        /// <summary>
        /// `BOOL` is a struct, so the `out` flag is pinned and written through its address.
        /// </summary>
        internal unsafe static void GetUnderline(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint currentPosition, out global::Windows.Win32.Foundation.BOOL hasUnderline, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE* textRange)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* hasUnderlineLocal = &hasUnderline)
            {
                @this.GetUnderline(currentPosition, hasUnderlineLocal, textRange);
            }
        }

        /// <summary>
        /// Same pattern as `GetUnderline`, for the strikethrough flag.
        /// </summary>
        internal unsafe static void GetStrikethrough(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint currentPosition, out global::Windows.Win32.Foundation.BOOL hasStrikethrough, global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_RANGE* textRange)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* hasStrikethroughLocal = &hasStrikethrough)
            {
                @this.GetStrikethrough(currentPosition, hasStrikethroughLocal, textRange);
            }
        }

        /// <summary>
        /// The span length is sent as the buffer capacity, and `actualLineCount` receives the count
        /// the layout reports. A caller can pass an empty span to learn the count and then size the
        /// buffer from it.
        /// </summary>
        internal unsafe static void GetLineMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_METRICS> lineMetrics, out uint actualLineCount)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_METRICS* lineMetricsLocal = &lineMetrics.GetPinnableReference())
            {
                @this.GetLineMetrics(lineMetricsLocal, (uint)lineMetrics.Length, out actualLineCount);
            }
        }

        /// <summary>
        /// Pins the caller's `out` struct so the whole metrics record is written in place.
        /// </summary>
        internal unsafe static void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_METRICS textMetrics)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_TEXT_METRICS* textMetricsLocal = &textMetrics)
            {
                @this.GetMetrics(textMetricsLocal);
            }
        }

        /// <summary>
        /// Same pattern as `GetMetrics`, for overhang metrics.
        /// </summary>
        internal unsafe static void GetOverhangMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_OVERHANG_METRICS overhangs)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_OVERHANG_METRICS* overhangsLocal = &overhangs)
            {
                @this.GetOverhangMetrics(overhangsLocal);
            }
        }

        /// <summary>
        /// Same capacity-and-count pattern as `GetLineMetrics`, for cluster metrics.
        /// </summary>
        internal unsafe static void GetClusterMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_CLUSTER_METRICS> clusterMetrics, out uint actualClusterCount)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_CLUSTER_METRICS* clusterMetricsLocal = &clusterMetrics.GetPinnableReference())
            {
                @this.GetClusterMetrics(clusterMetricsLocal, (uint)clusterMetrics.Length, out actualClusterCount);
            }
        }

        /// <summary>
        /// All three outputs are written through pointers, so each is pinned for the duration of
        /// the call.
        /// </summary>
        internal unsafe static void HitTestPoint(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, float pointX, float pointY, out global::Windows.Win32.Foundation.BOOL isTrailingHit, out global::Windows.Win32.Foundation.BOOL isInside, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS hitTestMetrics)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS* hitTestMetricsLocal = &hitTestMetrics)
            {
                fixed (global::Windows.Win32.Foundation.BOOL* isInsideLocal = &isInside)
                {
                    // The nesting order of the `fixed` blocks does not matter, since all three
                    // pins stay active through the single call inside.
                    fixed (global::Windows.Win32.Foundation.BOOL* isTrailingHitLocal = &isTrailingHit)
                    {
                        @this.HitTestPoint(pointX, pointY, isTrailingHitLocal, isInsideLocal, hitTestMetricsLocal);
                    }
                }
            }
        }

        /// <summary>
        /// `isTrailingHit` is an input here; only `hitTestMetrics` needs pinning, while `pointX`
        /// and `pointY` match `out` parameters on the inner call.
        /// </summary>
        internal unsafe static void HitTestTextPosition(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint textPosition, global::Windows.Win32.Foundation.BOOL isTrailingHit, out float pointX, out float pointY, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS hitTestMetrics)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS* hitTestMetricsLocal = &hitTestMetrics)
            {
                @this.HitTestTextPosition(textPosition, isTrailingHit, out pointX, out pointY, hitTestMetricsLocal);
            }
        }

        /// <summary>
        /// The span's length is sent as its capacity; `actualHitTestMetricsCount` receives how many
        /// entries the range produced.
        /// </summary>
        internal unsafe static void HitTestTextRange(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextLayout @this, uint textPosition, uint textLength, float originX, float originY, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS> hitTestMetrics, out uint actualHitTestMetricsCount)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_HIT_TEST_METRICS* hitTestMetricsLocal = &hitTestMetrics.GetPinnableReference())
            {
                @this.HitTestTextRange(textPosition, textLength, originX, originY, hitTestMetricsLocal, (uint)hitTestMetrics.Length, out actualHitTestMetricsCount);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Wrappers for calls made on an `IDWriteTextRenderer`. `clientDrawingContext` is an untyped
    /// pointer passed through unchanged in each method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_DirectWrite_IDWriteTextRenderer_Extensions
    {
        /// <summary>
        /// Pins the `out` flag so the renderer can write whether pixel snapping is disabled.
        /// </summary>
        internal unsafe static void IsPixelSnappingDisabled(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextRenderer @this, void* clientDrawingContext, out global::Windows.Win32.Foundation.BOOL isDisabled)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* isDisabledLocal = &isDisabled)
            {
                @this.IsPixelSnappingDisabled(clientDrawingContext, isDisabledLocal);
            }
        }

        /// <summary>
        /// Pins the `out` matrix so the renderer writes its current transform into the caller's
        /// variable.
        /// </summary>
        internal unsafe static void GetCurrentTransform(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextRenderer @this, void* clientDrawingContext, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX transform)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transformLocal = &transform)
            {
                @this.GetCurrentTransform(clientDrawingContext, transformLocal);
            }
        }

        /// <summary>
        /// Only the run description is converted to a pointer. `glyphRun` is passed on as an `in`
        /// reference, so the inner overload already takes it by reference.
        /// </summary>
        internal unsafe static void DrawGlyphRun(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextRenderer @this, void* clientDrawingContext, float baselineOriginX, float baselineOriginY, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_RUN glyphRun, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_RUN_DESCRIPTION glyphRunDescription, object clientDrawingEffect)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescriptionLocal = &glyphRunDescription)
            {
                @this.DrawGlyphRun(clientDrawingContext, baselineOriginX, baselineOriginY, measuringMode, glyphRun, glyphRunDescriptionLocal, clientDrawingEffect);
            }
        }

        /// <summary>
        /// The underline struct is pinned and passed by address, together with the baseline origin
        /// and the opaque drawing effect.
        /// </summary>
        internal unsafe static void DrawUnderline(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextRenderer @this, void* clientDrawingContext, float baselineOriginX, float baselineOriginY, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNDERLINE underline, object clientDrawingEffect)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNDERLINE* underlineLocal = &underline)
            {
                @this.DrawUnderline(clientDrawingContext, baselineOriginX, baselineOriginY, underlineLocal, clientDrawingEffect);
            }
        }

        /// <summary>
        /// Same shape as `DrawUnderline`, for the strikethrough struct.
        /// </summary>
        internal unsafe static void DrawStrikethrough(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTextRenderer @this, void* clientDrawingContext, float baselineOriginX, float baselineOriginY, in global::Windows.Win32.Graphics.DirectWrite.DWRITE_STRIKETHROUGH strikethrough, object clientDrawingEffect)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_STRIKETHROUGH* strikethroughLocal = &strikethrough)
            {
                @this.DrawStrikethrough(clientDrawingContext, baselineOriginX, baselineOriginY, strikethroughLocal, clientDrawingEffect);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Single wrapper that reads a font feature of an `IDWriteTypography`.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_DirectWrite_IDWriteTypography_Extensions
    {
        /// <summary>
        /// Pins the `out` feature so the entry at `fontFeatureIndex` is written into the caller's
        /// variable.
        /// </summary>
        internal unsafe static void GetFontFeature(this global::Windows.Win32.Graphics.DirectWrite.IDWriteTypography @this, uint fontFeatureIndex, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FEATURE fontFeature)
        {
            fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FEATURE* fontFeatureLocal = &fontFeature)
            {
                @this.GetFontFeature(fontFeatureIndex, fontFeatureLocal);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Wrappers that pin the `Guid` arguments of `IDXGIDeviceSubObject` private-data, parent and
    /// device methods.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Dxgi_IDXGIDeviceSubObject_Extensions
    {
        /// <summary>
        /// The GUID key is pinned; `DataSize` and `pData` pass through unchanged, so the caller
        /// keeps the data buffer valid for the call.
        /// </summary>
        internal unsafe static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, uint DataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateData(NameLocal, DataSize, pData);
            }
        }

        /// <summary>
        /// Same GUID pinning as `SetPrivateData`, storing an object under the key instead of raw
        /// bytes.
        /// </summary>
        internal unsafe static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>
        /// `pDataSize` is passed `ref` and can be updated by the callee, while `pData` is a raw
        /// buffer the caller sizes.
        /// </summary>
        internal unsafe static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, ref uint pDataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.GetPrivateData(NameLocal, ref pDataSize, pData);
            }
        }

        /// <summary>
        /// `riid` names the interface requested from the parent, which comes back as an object in
        /// `ppParent`.
        /// </summary>
        internal unsafe static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid riid, out object ppParent)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetParent(riidLocal, out ppParent);
            }
        }

        /// <summary>
        /// Same pattern as `GetParent`, returning the device instead.
        /// </summary>
        internal unsafe static void GetDevice(this global::Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid riid, out object ppDevice)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetDevice(riidLocal, out ppDevice);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Same private-data and parent wrappers, for the base `IDXGIObject` interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Dxgi_IDXGIObject_Extensions
    {
        /// <summary>
        /// Pins the GUID key and forwards the caller's size and raw data pointer unchanged.
        /// </summary>
        internal unsafe static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, uint DataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateData(NameLocal, DataSize, pData);
            }
        }

        /// <summary>
        /// Pins the GUID key and forwards the object reference.
        /// </summary>
        internal unsafe static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>
        /// The `ref` size lets the callee read and update the buffer size.
        /// </summary>
        internal unsafe static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, ref uint pDataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.GetPrivateData(NameLocal, ref pDataSize, pData);
            }
        }

        /// <summary>
        /// Pins the requested interface id; the parent comes back through `ppParent`.
        /// </summary>
        internal unsafe static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid riid, out object ppParent)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetParent(riidLocal, out ppParent);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Same wrappers again for `IDXGISurface`, plus `Map`.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Dxgi_IDXGISurface_Extensions
    {
        /// <summary>
        /// Pins the GUID key; the data pointer and size pass through unchanged.
        /// </summary>
        internal unsafe static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, uint DataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateData(NameLocal, DataSize, pData);
            }
        }

        /// <summary>
        /// Pins the GUID key and forwards the object.
        /// </summary>
        internal unsafe static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>
        /// Pins the GUID key; `pDataSize` stays a `ref` the callee can update.
        /// </summary>
        internal unsafe static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, ref uint pDataSize, void* pData)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                @this.GetPrivateData(NameLocal, ref pDataSize, pData);
            }
        }

        /// <summary>
        /// Pins the interface id for the parent lookup.
        /// </summary>
        internal unsafe static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid riid, out object ppParent)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetParent(riidLocal, out ppParent);
            }
        }

        /// <summary>
        /// Pins the interface id for the device lookup.
        /// </summary>
        internal unsafe static void GetDevice(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid riid, out object ppDevice)
        {
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetDevice(riidLocal, out ppDevice);
            }
        }

        /// <summary>
        /// Pins the caller's `out` rectangle so the mapping result is written into it; the flags
        /// pass through by value.
        /// </summary>
        internal unsafe static void Map(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT pLockedRect, global::Windows.Win32.Graphics.Dxgi.DXGI_MAP_FLAGS MapFlags)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT* pLockedRectLocal = &pLockedRect)
            {
                @this.Map(pLockedRectLocal, MapFlags);
            }
        }
    }
}

namespace Windows.Win32
{
    /// <summary>
    /// Wrappers for `IWICBitmapClipper` that pin `Guid` and `WICRect` arguments and derive the
    /// buffer size for pixel copies.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Imaging_IWICBitmapClipper_Extensions
    {
        /// <summary>
        /// Pins the caller's `out` GUID so the pixel format identifier is written into it.
        /// </summary>
        internal unsafe static void GetPixelFormat(this global::Windows.Win32.Graphics.Imaging.IWICBitmapClipper @this, out global::System.Guid pPixelFormat)
        {
            fixed (global::System.Guid* pPixelFormatLocal = &pPixelFormat)
            {
                @this.GetPixelFormat(pPixelFormatLocal);
            }
        }

        /// <summary>
        /// The buffer size is taken from `pbBuffer.Length`, and a null buffer sends size 0.
        /// `cbStride` is passed through as given and is not checked against the buffer size or the
        /// rectangle here.
        /// </summary>
        internal unsafe static void CopyPixels(this global::Windows.Win32.Graphics.Imaging.IWICBitmapClipper @this, in global::Windows.Win32.Graphics.Imaging.WICRect prc, uint cbStride, byte[] pbBuffer)
        {
            fixed (global::Windows.Win32.Graphics.Imaging.WICRect* prcLocal = &prc)
            {
                // The size argument is computed inline so it always matches the array actually
                // passed. Example: a 400-byte buffer sends 400.
                @this.CopyPixels(prcLocal, cbStride, (uint)(pbBuffer != null ? pbBuffer.Length : 0), pbBuffer);
            }
        }

        /// <summary>
        /// Pins the caller's clip rectangle and passes it with the source bitmap the clipper is set
        /// up from.
        /// </summary>
        internal unsafe static void Initialize(this global::Windows.Win32.Graphics.Imaging.IWICBitmapClipper @this, global::Windows.Win32.Graphics.Imaging.IWICBitmapSource pISource, in global::Windows.Win32.Graphics.Imaging.WICRect prc)
        {
            fixed (global::Windows.Win32.Graphics.Imaging.WICRect* prcLocal = &prc)
            {
                @this.Initialize(pISource, prcLocal);
            }
        }
    }
}
