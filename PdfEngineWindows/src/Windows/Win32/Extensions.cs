/*
 * Extension methods give DirectWrite COM interfaces overloads that take out, in and ref
 * parameters, spans, arrays and strings. Most of them pin those arguments with fixed and forward
 * the pointers and element counts to the interface's pointer-based method of the same name.
 * Results reach the caller because the native side writes through those pointers straight into the
 * caller's out variables. Where a method takes a span, the native count comes from a span length.
 * A few methods first check that paired arrays and spans have equal lengths and throw
 * ArgumentException if they differ. No method keeps state between calls.
 */
using System;

namespace Windows.Win32;

/// <summary>
/// Groups the IDWriteFontFace helpers. The glyph-based ones pair a glyph index array with per-glyph
/// spans, and their length checks make the count passed to the native call match every buffer
/// handed over.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFace_Extensions
{
    /// <inheritdoc cref="GetMetrics" />
    internal static void GetMetrics(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, out Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontFaceMetrics)
    {
        // Pinning the caller's out variable lets the pointer overload fill the metrics structure
        // in place. The pointer is valid only inside this block, so it must not be stored, because
        // the runtime may move the storage once the block ends.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* pfontFaceMetrics = &fontFaceMetrics)
        {
            @this.GetMetrics(pfontFaceMetrics);
        }
    }

    /// <inheritdoc cref="GetDesignGlyphMetrics" />
    internal static void GetDesignGlyphMetrics(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, ushort[]? glyphIndices, Span<Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS> glyphMetrics, Windows.Win32.Foundation.BOOL isSideways)
    {
        // Taking the address of GetPinnableReference gives a null pointer when the span is empty,
        // so an empty metrics span reaches the native call as null with a count of zero.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* pglyphMetrics = &glyphMetrics.GetPinnableReference())
        {
            // A null glyphIndices array counts as length 0, so null indices are accepted only
            // together with an empty metrics span. For example, 3 indices with 3 metrics pass,
            // while 3 indices with 2 metrics throw here.
            if ((glyphIndices?.Length ?? 0) != glyphMetrics.Length)
            {
                // The exception carries no parameter name or message, so callers who need to tell
                // a mismatch apart must compare the lengths themselves before calling.
                throw new ArgumentException();
            }

            // The count comes from the metrics span, which the check has just made equal to the
            // index count, so either length would give the same value.
            @this.GetDesignGlyphMetrics(glyphIndices, (uint)glyphMetrics.Length, pglyphMetrics, isSideways);
        }
    }

    /// <inheritdoc cref="GetGlyphIndices(uint*, uint, ushort*)" />
    internal static void GetGlyphIndices(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, uint[]? codePoints, ushort[]? glyphIndices)
    {
        // Both sides treat null as length 0. Two null arrays pass with a count of 0, while a null
        // codePoints array with 5 glyph slots throws.
        if ((codePoints?.Length ?? 0) != (glyphIndices?.Length ?? 0))
        {
            // This throws before any native call, so nothing is written into glyphIndices when the
            // lengths differ.
            throw new ArgumentException();
        }

        // The arrays go straight to the overload that accepts arrays, with no fixed block here.
        // The count is taken from glyphIndices, which equals the code point count after the check.
        @this.GetGlyphIndices(
            codePoints,
            (uint)(glyphIndices?.Length ?? 0),
            glyphIndices);
    }

    /// <inheritdoc cref="TryGetFontTable(uint, void**, uint*, void**, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="tableData">Gets the parameter converted to an out parameter.</param>
    /// <param name="tableContext">Gets the parameter converted to an out parameter.</param>
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void TryGetFontTable(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, uint openTypeTableTag, out void* tableData, out uint tableSize, out void* tableContext, out Windows.Win32.Foundation.BOOL exists)
    {
        // Three out values are pinned at once so the native call can write the table pointer, the
        // context pointer and the exists flag directly into the caller's variables. tableSize is
        // forwarded as a managed out parameter instead.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        fixed (void** ptableContext = &tableContext)
        fixed (void** ptableData = &tableData)
        {
            // In DirectWrite the returned tableData stays valid only until the table is released
            // through tableContext, so a caller must keep both and release the table once it has
            // finished reading.
            @this.TryGetFontTable(openTypeTableTag, ptableData, out tableSize, ptableContext, pexists);
        }
    }

    /// <inheritdoc cref="GetGlyphRunOutline(float, ushort*, float*, Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET*, uint, Windows.Win32.Foundation.BOOL, Windows.Win32.Foundation.BOOL, Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink)" />
    internal static void GetGlyphRunOutline(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, float emSize, ushort[]? glyphIndices, ReadOnlySpan<float> glyphAdvances, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET> glyphOffsets, Windows.Win32.Foundation.BOOL isSideways, Windows.Win32.Foundation.BOOL isRightToLeft, Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink)
    {
        // Both per-glyph spans are pinned before validation. An empty span pins to a null pointer,
        // which lines up with a null or empty glyphIndices array once the checks pass.
        fixed (float* pglyphAdvances = &glyphAdvances.GetPinnableReference())
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET* pglyphOffsets = &glyphOffsets.GetPinnableReference())
        {
            // Advances must match the glyph count. For example, 4 glyphs with 4 advances pass this
            // test.
            if ((glyphIndices?.Length ?? 0) != glyphAdvances.Length)
            {
                throw new ArgumentException();
            }

            // Offsets are checked separately, so 4 glyphs, 4 advances and 3 offsets fail here and
            // not at the advance check above.
            if ((glyphIndices?.Length ?? 0) != glyphOffsets.Length)
            {
                throw new ArgumentException();
            }

            // The glyph count is taken from glyphOffsets.Length. After both checks it equals the
            // advance and index counts, so all three buffers cover the same number of glyphs.
            @this.GetGlyphRunOutline(
                emSize,
                glyphIndices,
                pglyphAdvances,
                pglyphOffsets,
                (uint)glyphOffsets.Length,
                isSideways,
                isRightToLeft,
                geometrySink);
        }
    }

    /// <inheritdoc cref="GetRecommendedRenderingMode(float, float, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE, Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams, Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE*)" />
    /// <param name="renderingMode">Gets the parameter converted to an out parameter.</param>
    internal static void GetRecommendedRenderingMode(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFace @this, float emSize, float pixelsPerDip, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams? renderingParams, out Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE renderingMode)
    {
        // renderingParams may be null and is forwarded as it is. Only the result slot needs
        // pinning, so the native method can store the chosen mode in the caller's variable.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* prenderingMode = &renderingMode)
        {
            @this.GetRecommendedRenderingMode(emSize, pixelsPerDip, measuringMode, renderingParams, prenderingMode);
        }
    }
}

/// <summary>
/// A builder helper that turns a span of Unicode ranges and two optional strings into the pointer
/// form the mapping call expects.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFallbackBuilder_Extensions
{
    /// <inheritdoc cref="AddMapping(Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE*, uint, ushort**, uint, Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR, float)" />
    internal static void AddMapping(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFallbackBuilder @this, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE> ranges, ushort** targetFamilyNames, uint targetFamilyNamesCount, Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection? fontCollection, string? localeName, string? baseFamilyName, float scale)
    {
        // Pinning a string gives a pointer to its first character, and .NET strings end with a
        // null character, so the pointer works as a null-terminated wide string. A null string
        // pins to a null pointer.
        fixed (char* pbaseFamilyName = baseFamilyName)
        fixed (char* plocaleName = localeName)
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* pranges = &ranges.GetPinnableReference())
        {
            // The range count comes from the span, but targetFamilyNames stays a raw pointer
            // array. The caller must supply its count and keep it accurate, because nothing here
            // checks it against the array.
            @this.AddMapping(
                pranges,
                (uint)ranges.Length,
                targetFamilyNames,
                targetFamilyNamesCount,
                fontCollection,
                plocaleName,
                pbaseFamilyName,
                scale);
        }
    }
}

/// <summary>
/// A single helper for fallback mapping. Only the base family name needs conversion; the other
/// arguments pass through as references or managed out parameters.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFallback_Extensions
{
    /// <inheritdoc cref="MapCharacters(Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSource, uint, uint, Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH, uint*, Windows.Win32.Graphics.DirectWrite.IDWriteFont*, float*)" />
    /// <param name="mappedLength">Gets the parameter converted to a <see langword="ref"/> parameter.</param>
    /// <param name="mappedFont">Gets the parameter converted to an out parameter.</param>
    /// <param name="scale">Gets the parameter converted to an out parameter.</param>
    internal static void MapCharacters(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFallback @this, Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSource? analysisSource, uint textPosition, uint textLength, Windows.Win32.Graphics.DirectWrite.IDWriteFontCollection? baseFontCollection, string? baseFamilyName, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT baseWeight, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE baseStyle, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH baseStretch, ref uint mappedLength, out Windows.Win32.Graphics.DirectWrite.IDWriteFont mappedFont, out float scale)
    {
        // pbaseFamilyName is valid only inside this block, which covers the whole native call.
        fixed (char* pbaseFamilyName = baseFamilyName)
        {
            // mappedLength is passed by ref, so the caller's incoming value reaches the native
            // method and the result overwrites it on return. mappedFont and scale come back as
            // managed out parameters.
            @this.MapCharacters(analysisSource, textPosition, textLength, baseFontCollection, pbaseFamilyName, baseWeight, baseStyle, baseStretch, ref mappedLength, out mappedFont, out scale);
        }
    }
}

/// <summary>
/// An enumerator helper that exposes the has-current-file flag as an out BOOL.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFileEnumerator_Extensions
{
    /// <inheritdoc cref="MoveNext" />
    /// <param name="hasCurrentFile">Gets the parameter converted to an out parameter.</param>
    internal static void MoveNext(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFileEnumerator @this, out Windows.Win32.Foundation.BOOL hasCurrentFile)
    {
        // The flag is written through the pinned pointer on every call, so a loop can test
        // hasCurrentFile after each advance and stop when it comes back false.
        fixed (Windows.Win32.Foundation.BOOL* phasCurrentFile = &hasCurrentFile)
        {
            @this.MoveNext(phasCurrentFile);
        }
    }
}

/// <summary>
/// A local stream helper. The same shape is repeated for the remote stream type further down.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFileStream_Extensions
{
    /// <inheritdoc cref="ReadFileFragment(void**, ulong, ulong, void**)" />
    /// <param name="fragmentStart">Gets the parameter converted to an out parameter.</param>
    /// <param name="fragmentContext">Gets the parameter converted to an out parameter.</param>
    internal static void ReadFileFragment(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFileStream @this, out void* fragmentStart, ulong fileOffset, ulong fragmentSize, out void* fragmentContext)
    {
        // Both out pointers are pinned in one compound fixed statement. fragmentStart and
        // fragmentContext come back as raw native addresses that this wrapper neither owns nor
        // frees.
        fixed (void** pfragmentContext = &fragmentContext)
        fixed (void** pfragmentStart = &fragmentStart)
        {
            // fileOffset and fragmentSize pass through unchanged. The caller receives a context
            // pointer alongside the data pointer, and in DirectWrite that context identifies the
            // fragment when it is later released.
            @this.ReadFileFragment(pfragmentStart, fileOffset, fragmentSize, pfragmentContext);
        }
    }
}

/// <summary>
/// File helpers that expose the reference key and the analysis results as out parameters.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontFile_Extensions
{
    /// <inheritdoc cref="GetReferenceKey(void**, uint*)" />
    /// <param name="fontFileReferenceKey">Gets the parameter converted to an out parameter.</param>
    /// <param name="fontFileReferenceKeySize">Gets the parameter converted to an out parameter.</param>
    internal static void GetReferenceKey(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFile @this, out void* fontFileReferenceKey, out uint fontFileReferenceKeySize)
    {
        // The key comes back as a pointer plus a byte size. The pointer refers to memory held on
        // the native side, not to a managed copy.
        fixed (void** pfontFileReferenceKey = &fontFileReferenceKey)
        {
            // fontFileReferenceKeySize is forwarded as a managed out parameter, so only the key
            // pointer itself needs the fixed statement.
            @this.GetReferenceKey(pfontFileReferenceKey, out fontFileReferenceKeySize);
        }
    }

    /// <inheritdoc cref="Analyze(Windows.Win32.Foundation.BOOL*, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FILE_TYPE*, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FACE_TYPE*, uint*)" />
    /// <param name="isSupportedFontType">Gets the parameter converted to an out parameter.</param>
    /// <param name="fontFileType">Gets the parameter converted to an out parameter.</param>
    internal static void Analyze(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontFile @this, out Windows.Win32.Foundation.BOOL isSupportedFontType, out Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FILE_TYPE fontFileType, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FACE_TYPE* fontFaceType, out uint numberOfFaces)
    {
        // Two of the four results are pinned here. fontFaceType stays a raw pointer supplied by
        // the caller, and numberOfFaces uses a managed out parameter on the underlying call.
        fixed (Windows.Win32.Foundation.BOOL* pisSupportedFontType = &isSupportedFontType)
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FILE_TYPE* pfontFileType = &fontFileType)
        {
            // The order of the fixed statements has no effect, because each pointer is bound to
            // its own variable and stays valid for the whole call.
            @this.Analyze(pisSupportedFontType, pfontFileType, fontFaceType, out numberOfFaces);
        }
    }
}

/// <summary>
/// Wraps the property-list form of adding a face reference for the IDWriteFontSetBuilder1
/// interface. The class below does the same for the base builder, so a change to one should be
/// mirrored in the other.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontSetBuilder1_Extensions
{
    /// <inheritdoc cref="AddFontFaceReference(Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY*, uint)" />
    internal static void AddFontFaceReference(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSetBuilder1 @this, Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference fontFaceReference, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY> properties)
    {
        // An empty properties span gives a null pointer and a count of zero, so a face reference
        // can be added with no properties.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY* pproperties = &properties.GetPinnableReference())
        {
            // Span lengths are never negative, so the cast to uint keeps the value unchanged.
            @this.AddFontFaceReference(fontFaceReference, pproperties, (uint)properties.Length);
        }
    }
}

/// <summary>
/// The same wrapper as above, but for IDWriteFontSetBuilder.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontSetBuilder_Extensions
{
    /// <inheritdoc cref="AddFontFaceReference(Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY*, uint)" />
    internal static void AddFontFaceReference(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSetBuilder @this, Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference fontFaceReference, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY> properties)
    {
        // The same pinning rule applies: an empty span becomes a null pointer with a count of 0.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY* pproperties = &properties.GetPinnableReference())
        {
            @this.AddFontFaceReference(fontFaceReference, pproperties, (uint)properties.Length);
        }
    }
}

/// <summary>
/// Font set helpers: lookups that report a list index plus an existence flag, property queries, and
/// filters that return a narrower set.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFontSet_Extensions
{
    /// <inheritdoc cref="FindFontFaceReference" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void FindFontFaceReference(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference fontFaceReference, out uint listIndex, out Windows.Win32.Foundation.BOOL exists)
    {
        // exists is pinned, while listIndex is forwarded as a managed out parameter. Read
        // listIndex only after checking that exists is true.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        {
            @this.FindFontFaceReference(fontFaceReference, out listIndex, pexists);
        }
    }

    /// <inheritdoc cref="FindFontFace" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void FindFontFace(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace, out uint listIndex, out Windows.Win32.Foundation.BOOL exists)
    {
        // The same lookup as above, keyed by a font face object instead of a face reference.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        {
            @this.FindFontFace(fontFace, out listIndex, pexists);
        }
    }

    /// <inheritdoc cref="GetPropertyValues(Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY_ID, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.DirectWrite.IDWriteStringList*)" />
    internal static void GetPropertyValues(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY_ID propertyID, string? preferredLocaleNames, out Windows.Win32.Graphics.DirectWrite.IDWriteStringList values)
    {
        // A null preferredLocaleNames pins to a null pointer. A non-null string is passed as a
        // null-terminated wide string.
        fixed (char* ppreferredLocaleNames = preferredLocaleNames)
        {
            // values comes back as a managed out interface reference from the underlying call.
            @this.GetPropertyValues(propertyID, ppreferredLocaleNames, out values);
        }
    }

    /// <inheritdoc cref="GetPropertyValues(uint, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY_ID, Windows.Win32.Foundation.BOOL*, Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings*)" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    /// <param name="values">Gets the parameter converted to an out parameter.</param>
    internal static void GetPropertyValues(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, uint listIndex, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY_ID propertyId, out Windows.Win32.Foundation.BOOL exists, out Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings values)
    {
        // Only exists needs pinning. values arrives as a managed out interface reference, and this
        // overload takes no locale string.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        {
            @this.GetPropertyValues(listIndex, propertyId, pexists, out values);
        }
    }

    /// <inheritdoc cref="GetPropertyOccurrenceCount(Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY*, uint*)" />
    /// <param name="property">Gets the parameter converted to a .NET style input.</param>
    /// <param name="propertyOccurrenceCount">Gets the parameter converted to an out parameter.</param>
    internal static void GetPropertyOccurrenceCount(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, in Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY property, out uint propertyOccurrenceCount)
    {
        // The in parameter is pinned so the native method receives the address of the caller's
        // property structure.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY* pproperty = &property)
        {
            @this.GetPropertyOccurrenceCount(pproperty, out propertyOccurrenceCount);
        }
    }

    /// <inheritdoc cref="GetMatchingFonts(Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE, Windows.Win32.Graphics.DirectWrite.IDWriteFontSet*)" />
    internal static void GetMatchingFonts(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, string? familyName, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT fontWeight, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH fontStretch, Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE fontStyle, out Windows.Win32.Graphics.DirectWrite.IDWriteFontSet filteredSet)
    {
        // familyName may be null, in which case the native call receives a null pointer.
        fixed (char* pfamilyName = familyName)
        {
            // The argument order here is weight, stretch, style, matching the underlying call.
            // MapCharacters above uses weight, style, stretch instead, so take care when passing
            // arguments by position.
            @this.GetMatchingFonts(pfamilyName, fontWeight, fontStretch, fontStyle, out filteredSet);
        }
    }

    /// <inheritdoc cref="GetMatchingFonts(Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY*, uint, Windows.Win32.Graphics.DirectWrite.IDWriteFontSet*)" />
    internal static void GetMatchingFonts(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFontSet @this, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY> properties, out Windows.Win32.Graphics.DirectWrite.IDWriteFontSet filteredSet)
    {
        // An empty properties span becomes a null pointer with a count of 0 passed to the filter.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_PROPERTY* pproperties = &properties.GetPinnableReference())
        {
            @this.GetMatchingFonts(pproperties, (uint)properties.Length, out filteredSet);
        }
    }
}

/// <summary>
/// Font helpers for informational strings, metrics and character coverage.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteFont_Extensions
{
    /// <inheritdoc cref="GetInformationalStrings(Windows.Win32.Graphics.DirectWrite.DWRITE_INFORMATIONAL_STRING_ID, Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings*, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void GetInformationalStrings(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFont @this, Windows.Win32.Graphics.DirectWrite.DWRITE_INFORMATIONAL_STRING_ID informationalStringID, out Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings informationalStrings, out Windows.Win32.Foundation.BOOL exists)
    {
        // informationalStrings comes back as a managed out reference, while exists is written
        // through the pinned pointer. Test exists before using the strings.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        {
            @this.GetInformationalStrings(informationalStringID, out informationalStrings, pexists);
        }
    }

    /// <inheritdoc cref="GetMetrics(Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS*)" />
    /// <param name="fontMetrics">Gets the parameter converted to an out parameter.</param>
    internal static void GetMetrics(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFont @this, out Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontMetrics)
    {
        // The metrics structure is filled in place through the pinned address of the caller's
        // variable.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* pfontMetrics = &fontMetrics)
        {
            @this.GetMetrics(pfontMetrics);
        }
    }

    /// <inheritdoc cref="HasCharacter(uint, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void HasCharacter(
        this Windows.Win32.Graphics.DirectWrite.IDWriteFont @this, uint unicodeValue, out Windows.Win32.Foundation.BOOL exists)
    {
        // The answer for unicodeValue is written through the pinned pointer into the caller's
        // exists variable.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        {
            @this.HasCharacter(unicodeValue, pexists);
        }
    }
}

/// <summary>
/// GDI interop helpers that convert between LOGFONTW structures and DirectWrite font objects.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteGdiInterop_Extensions
{
    /// <inheritdoc cref="CreateFontFromLOGFONT(Windows.Win32.Graphics.Gdi.LOGFONTW*, Windows.Win32.Graphics.DirectWrite.IDWriteFont*)" />
    /// <param name="logFont">Gets the parameter converted to a .NET style input.</param>
    /// <param name="font">Gets the parameter converted to an out parameter.</param>
    internal static void CreateFontFromLOGFONT(
        this Windows.Win32.Graphics.DirectWrite.IDWriteGdiInterop @this, in Windows.Win32.Graphics.Gdi.LOGFONTW logFont, out Windows.Win32.Graphics.DirectWrite.IDWriteFont font)
    {
        // logFont is an in parameter, so its pinned address is handed to the native call and this
        // wrapper does not change the structure.
        fixed (Windows.Win32.Graphics.Gdi.LOGFONTW* plogFont = &logFont)
        {
            @this.CreateFontFromLOGFONT(plogFont, out font);
        }
    }

    /// <inheritdoc cref="ConvertFontToLOGFONT(Windows.Win32.Graphics.DirectWrite.IDWriteFont, Windows.Win32.Graphics.Gdi.LOGFONTW*, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="logFont">Gets the parameter converted to an out parameter.</param>
    /// <param name="isSystemFont">Gets the parameter converted to an out parameter.</param>
    internal static void ConvertFontToLOGFONT(
        this Windows.Win32.Graphics.DirectWrite.IDWriteGdiInterop @this, Windows.Win32.Graphics.DirectWrite.IDWriteFont font, out Windows.Win32.Graphics.Gdi.LOGFONTW logFont, out Windows.Win32.Foundation.BOOL isSystemFont)
    {
        // Both results of the conversion are pinned together, so the structure and the system-font
        // flag land in the caller's variables.
        fixed (Windows.Win32.Foundation.BOOL* pisSystemFont = &isSystemFont)
        fixed (Windows.Win32.Graphics.Gdi.LOGFONTW* plogFont = &logFont)
        {
            @this.ConvertFontToLOGFONT(font, plogFont, pisSystemFont);
        }
    }

    /// <inheritdoc cref="ConvertFontFaceToLOGFONT(Windows.Win32.Graphics.DirectWrite.IDWriteFontFace, Windows.Win32.Graphics.Gdi.LOGFONTW*)" />
    /// <param name="logFont">Gets the parameter converted to an out parameter.</param>
    internal static void ConvertFontFaceToLOGFONT(
        this Windows.Win32.Graphics.DirectWrite.IDWriteGdiInterop @this, Windows.Win32.Graphics.DirectWrite.IDWriteFontFace font, out Windows.Win32.Graphics.Gdi.LOGFONTW logFont)
    {
        // Only the LOGFONTW result needs pinning. The face argument passes through as an interface
        // reference.
        fixed (Windows.Win32.Graphics.Gdi.LOGFONTW* plogFont = &logFont)
        {
            @this.ConvertFontFaceToLOGFONT(font, plogFont);
        }
    }
}

/// <summary>
/// Glyph run analysis helpers for texture bounds and alpha texture creation.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteGlyphRunAnalysis_Extensions
{
    /// <inheritdoc cref="GetAlphaTextureBounds(Windows.Win32.Graphics.DirectWrite.DWRITE_TEXTURE_TYPE, Windows.Win32.Foundation.RECT*)" />
    /// <param name="textureBounds">Gets the parameter converted to an out parameter.</param>
    internal static void GetAlphaTextureBounds(
        this Windows.Win32.Graphics.DirectWrite.IDWriteGlyphRunAnalysis @this, Windows.Win32.Graphics.DirectWrite.DWRITE_TEXTURE_TYPE textureType, out Windows.Win32.Foundation.RECT textureBounds)
    {
        // The rectangle written here has the same type as the in textureBounds argument of
        // CreateAlphaTexture below, so it can be passed straight back.
        fixed (Windows.Win32.Foundation.RECT* ptextureBounds = &textureBounds)
        {
            @this.GetAlphaTextureBounds(textureType, ptextureBounds);
        }
    }

    /// <inheritdoc cref="CreateAlphaTexture(Windows.Win32.Graphics.DirectWrite.DWRITE_TEXTURE_TYPE, Windows.Win32.Foundation.RECT*, byte*, uint)" />
    /// <param name="textureBounds">Gets the parameter converted to a .NET style input.</param>
    /// <param name="alphaValues">Gets the parameter converted to an out parameter.</param>
    internal static void CreateAlphaTexture(
        this Windows.Win32.Graphics.DirectWrite.IDWriteGlyphRunAnalysis @this, Windows.Win32.Graphics.DirectWrite.DWRITE_TEXTURE_TYPE textureType, in Windows.Win32.Foundation.RECT textureBounds, out byte alphaValues, uint bufferSize)
    {
        // textureBounds is pinned from the in parameter. alphaValues and bufferSize are forwarded
        // unchanged to the underlying call.
        fixed (Windows.Win32.Foundation.RECT* ptextureBounds = &textureBounds)
        {
            @this.CreateAlphaTexture(textureType, ptextureBounds, out alphaValues, bufferSize);
        }
    }
}

/// <summary>
/// Inline object helpers for metrics, overhangs and break conditions, each filling caller-owned
/// structures.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteInlineObject_Extensions
{
    /// <inheritdoc cref="GetMetrics(Windows.Win32.Graphics.DirectWrite.DWRITE_INLINE_OBJECT_METRICS*)" />
    /// <param name="metrics">Gets the parameter converted to an out parameter.</param>
    internal static void GetMetrics(
        this Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject @this, out Windows.Win32.Graphics.DirectWrite.DWRITE_INLINE_OBJECT_METRICS metrics)
    {
        // The metrics structure is written into the caller's variable through its pinned address.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_INLINE_OBJECT_METRICS* pmetrics = &metrics)
        {
            @this.GetMetrics(pmetrics);
        }
    }

    /// <inheritdoc cref="GetOverhangMetrics(Windows.Win32.Graphics.DirectWrite.DWRITE_OVERHANG_METRICS*)" />
    /// <param name="overhangs">Gets the parameter converted to an out parameter.</param>
    internal static void GetOverhangMetrics(
        this Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject @this, out Windows.Win32.Graphics.DirectWrite.DWRITE_OVERHANG_METRICS overhangs)
    {
        // The overhang structure is filled in place in the same way as the metrics above.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_OVERHANG_METRICS* poverhangs = &overhangs)
        {
            @this.GetOverhangMetrics(poverhangs);
        }
    }

    /// <inheritdoc cref="GetBreakConditions(Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION*, Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION*)" />
    /// <param name="breakConditionBefore">Gets the parameter converted to an out parameter.</param>
    /// <param name="breakConditionAfter">Gets the parameter converted to an out parameter.</param>
    internal static void GetBreakConditions(
        this Windows.Win32.Graphics.DirectWrite.IDWriteInlineObject @this, out Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION breakConditionBefore, out Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION breakConditionAfter)
    {
        // The after pointer is pinned first but passed second. The order of the fixed statements
        // does not change which result goes where, because each pointer is bound to its own out
        // variable.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION* pbreakConditionAfter = &breakConditionAfter)
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_BREAK_CONDITION* pbreakConditionBefore = &breakConditionBefore)
        {
            @this.GetBreakConditions(pbreakConditionBefore, pbreakConditionAfter);
        }
    }
}

/// <summary>
/// A localized string lookup by locale name, returning an index and an existence flag.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteLocalizedStrings_Extensions
{
    /// <inheritdoc cref="FindLocaleName(Windows.Win32.Foundation.PCWSTR, uint*, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="exists">Gets the parameter converted to an out parameter.</param>
    internal static void FindLocaleName(
        this Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings @this, string? localeName, out uint index, out Windows.Win32.Foundation.BOOL exists)
    {
        // A null localeName pins to a null pointer. index is forwarded as a managed out parameter,
        // and exists is written through the pinned pointer.
        fixed (Windows.Win32.Foundation.BOOL* pexists = &exists)
        fixed (char* plocaleName = localeName)
        {
            @this.FindLocaleName(plocaleName, out index, pexists);
        }
    }
}

/// <summary>
/// Pixel snapping helpers. In both methods clientDrawingContext is an opaque pointer passed through
/// untouched.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWritePixelSnapping_Extensions
{
    /// <inheritdoc cref="IsPixelSnappingDisabled(void*, Windows.Win32.Foundation.BOOL*)" />
    /// <param name="isDisabled">Gets the parameter converted to an out parameter.</param>
    internal static void IsPixelSnappingDisabled(
        this Windows.Win32.Graphics.DirectWrite.IDWritePixelSnapping @this, void* clientDrawingContext, out Windows.Win32.Foundation.BOOL isDisabled)
    {
        // Only the result flag is pinned, because the context pointer is already unmanaged.
        fixed (Windows.Win32.Foundation.BOOL* pisDisabled = &isDisabled)
        {
            @this.IsPixelSnappingDisabled(clientDrawingContext, pisDisabled);
        }
    }

    /// <inheritdoc cref="GetCurrentTransform(void*, Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX*)" />
    /// <param name="transform">Gets the parameter converted to an out parameter.</param>
    internal static void GetCurrentTransform(
        this Windows.Win32.Graphics.DirectWrite.IDWritePixelSnapping @this, void* clientDrawingContext, out Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX transform)
    {
        // The transform matrix is written into the caller's variable through its pinned address.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* ptransform = &transform)
        {
            @this.GetCurrentTransform(clientDrawingContext, ptransform);
        }
    }
}

/// <summary>
/// Remote font file loader helpers for locality lookup and creating file references from URLs.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteRemoteFontFileLoader_Extensions
{
    /// <inheritdoc cref="GetLocalityFromKey" />
    /// <param name="locality">Gets the parameter converted to an out parameter.</param>
    internal static void GetLocalityFromKey(
        this Windows.Win32.Graphics.DirectWrite.IDWriteRemoteFontFileLoader @this, void* fontFileReferenceKey, uint fontFileReferenceKeySize, out Windows.Win32.Graphics.DirectWrite.DWRITE_LOCALITY locality)
    {
        // The key pointer and its size pass through unchanged, and the wrapper does not compare
        // the size with the key.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_LOCALITY* plocality = &locality)
        {
            @this.GetLocalityFromKey(fontFileReferenceKey, fontFileReferenceKeySize, plocality);
        }
    }

    /// <inheritdoc cref="CreateFontFileReferenceFromUrl(Windows.Win32.Graphics.DirectWrite.IDWriteFactory, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.DirectWrite.IDWriteFontFile*)" />
    internal static void CreateFontFileReferenceFromUrl(
        this Windows.Win32.Graphics.DirectWrite.IDWriteRemoteFontFileLoader @this, Windows.Win32.Graphics.DirectWrite.IDWriteFactory? factory, string? baseUrl, string? fontFileUrl, out Windows.Win32.Graphics.DirectWrite.IDWriteFontFile fontFile)
    {
        // Both URLs are pinned for the call, and either may be null, which gives a null pointer.
        // factory may also be null and is forwarded as it is.
        fixed (char* pbaseUrl = baseUrl)
        fixed (char* pfontFileUrl = fontFileUrl)
        {
            @this.CreateFontFileReferenceFromUrl(factory, pbaseUrl, pfontFileUrl, out fontFile);
        }
    }
}

/// <summary>
/// Remote stream helpers for fragment reads, locality queries and download requests.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteRemoteFontFileStream_Extensions
{
    /// <inheritdoc cref="ReadFileFragment(void**, ulong, ulong, void**)" />
    /// <param name="fragmentStart">Gets the parameter converted to an out parameter.</param>
    /// <param name="fragmentContext">Gets the parameter converted to an out parameter.</param>
    internal static void ReadFileFragment(
        this Windows.Win32.Graphics.DirectWrite.IDWriteRemoteFontFileStream @this, out void* fragmentStart, ulong fileOffset, ulong fragmentSize, out void* fragmentContext)
    {
        // The same pair of pinned out pointers as in the local stream's ReadFileFragment above.
        fixed (void** pfragmentContext = &fragmentContext)
        fixed (void** pfragmentStart = &fragmentStart)
        {
            @this.ReadFileFragment(pfragmentStart, fileOffset, fragmentSize, pfragmentContext);
        }
    }

    /// <inheritdoc cref="GetFileFragmentLocality(ulong, ulong, Windows.Win32.Foundation.BOOL*, ulong*)" />
    /// <param name="isLocal">Gets the parameter converted to an out parameter.</param>
    internal static void GetFileFragmentLocality(
        this Windows.Win32.Graphics.DirectWrite.IDWriteRemoteFontFileStream @this, ulong fileOffset, ulong fragmentSize, out Windows.Win32.Foundation.BOOL isLocal, ref ulong partialSize)
    {
        // partialSize is passed by ref, so the caller's value goes in and the native result comes
        // back in the same variable. isLocal is pinned.
        fixed (Windows.Win32.Foundation.BOOL* pisLocal = &isLocal)
        {
            @this.GetFileFragmentLocality(fileOffset, fragmentSize, pisLocal, ref partialSize);
        }
    }

    /// <inheritdoc cref="BeginDownload(Guid*, Windows.Win32.Graphics.DirectWrite.DWRITE_FILE_FRAGMENT*, uint, Windows.Win32.Graphics.DirectWrite.IDWriteAsyncResult*)" />
    /// <param name="downloadOperationID">Gets the parameter converted to a .NET style input.</param>
    /// <param name="asyncResult">Gets the parameter converted to an out parameter.</param>
    internal static void BeginDownload(
        this Windows.Win32.Graphics.DirectWrite.IDWriteRemoteFontFileStream @this, in Guid downloadOperationID, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_FILE_FRAGMENT> fileFragments, out Windows.Win32.Graphics.DirectWrite.IDWriteAsyncResult asyncResult)
    {
        // The operation ID is pinned from the in parameter. The fragment span is pinned to its
        // first element, or to null when it is empty.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_FILE_FRAGMENT* pfileFragments = &fileFragments.GetPinnableReference())
        fixed (Guid* pdownloadOperationID = &downloadOperationID)
        {
            // The fragment count comes from the span length, and asyncResult returns through a
            // managed out reference.
            @this.BeginDownload(pdownloadOperationID, pfileFragments, (uint)fileFragments.Length, out asyncResult);
        }
    }
}

/// <summary>
/// Analysis sink helpers that receive script analysis and line breakpoints for a range of text.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteTextAnalysisSink_Extensions
{
    /// <inheritdoc cref="SetScriptAnalysis(uint, uint, Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS*)" />
    /// <param name="scriptAnalysis">Gets the parameter converted to a .NET style input.</param>
    internal static void SetScriptAnalysis(
        this Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSink @this, uint textPosition, uint textLength, in Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS scriptAnalysis)
    {
        // scriptAnalysis is read through the pinned address of the caller's structure, and the
        // range is given by textPosition and textLength.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_SCRIPT_ANALYSIS* pscriptAnalysis = &scriptAnalysis)
        {
            @this.SetScriptAnalysis(textPosition, textLength, pscriptAnalysis);
        }
    }

    /// <inheritdoc cref="SetLineBreakpoints(uint, uint, Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_BREAKPOINT*)" />
    internal static void SetLineBreakpoints(
        this Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSink @this, uint textPosition, ReadOnlySpan<Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_BREAKPOINT> lineBreakpoints)
    {
        // No separate text length is passed: the span's breakpoint count serves as the range
        // length starting at textPosition. For example, textPosition 10 with 5 breakpoints covers
        // positions 10 to 14.
        fixed (Windows.Win32.Graphics.DirectWrite.DWRITE_LINE_BREAKPOINT* plineBreakpoints = &lineBreakpoints.GetPinnableReference())
        {
            @this.SetLineBreakpoints(textPosition, (uint)lineBreakpoints.Length, plineBreakpoints);
        }
    }
}

/// <summary>
/// Analysis source helpers that return text and locale pointers for a position.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static unsafe class Graphics_DirectWrite_IDWriteTextAnalysisSource_Extensions
{
    /// <inheritdoc cref="GetTextAtPosition(uint, ushort**, uint*)" />
    /// <param name="textString">Gets the parameter converted to an out parameter.</param>
    /// <param name="textLength">Gets the parameter converted to an out parameter.</param>
    internal static void GetTextAtPosition(
        this Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSource @this, uint textPosition, out ushort* textString, out uint textLength)
    {
        // textString receives a pointer into text held by the source object. Read it using
        // textLength rather than by searching for a terminator.
        fixed (ushort** ptextString = &textString)
        {
            @this.GetTextAtPosition(textPosition, ptextString, out textLength);
        }
    }

    /// <inheritdoc cref="GetTextBeforePosition(uint, ushort**, uint*)" />
    /// <param name="textString">Gets the parameter converted to an out parameter.</param>
    /// <param name="textLength">Gets the parameter converted to an out parameter.</param>
    internal static void GetTextBeforePosition(
        this Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSource @this, uint textPosition, out ushort* textString, out uint textLength)
    {
        // The same shape as GetTextAtPosition, but it returns the text that comes before the
        // position.
        fixed (ushort** ptextString = &textString)
        {
            @this.GetTextBeforePosition(textPosition, ptextString, out textLength);
        }
    }

    /// <inheritdoc cref="GetLocaleName(uint, uint*, ushort**)" />
    /// <param name="localeName">Gets the parameter converted to an out parameter.</param>
    internal static void GetLocaleName(
        this Windows.Win32.Graphics.DirectWrite.IDWriteTextAnalysisSource @this, uint textPosition, out uint textLength, out ushort* localeName)
    {
        // Here textLength comes first and the locale pointer last, the reverse of the two methods
        // above. localeName returns a raw pointer, not a managed string.
        fixed (ushort** plocaleName = &localeName)
        {
            @this.GetLocaleName(textPosition, out textLength, plocaleName);
        }
    }
}
