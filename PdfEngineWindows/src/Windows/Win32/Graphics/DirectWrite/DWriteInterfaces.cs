/*
 * Declares C# views of DirectWrite COM interfaces so managed code can call the native text and
 * font engine: glyph rasterising, localized name lookup, GDI font conversion, font-file loading
 * and streaming, font lists, sets and builders, text-analysis callbacks and rendering parameters.
 * Each interface is bound by its Guid and derives its vtable from IUnknown, so the runtime maps
 * each method to a native slot strictly by declaration order. Derived interfaces redeclare every
 * inherited method, marked new where a base declares it, ahead of their own, because a ComImport
 * interface does not take slots from its base. Without PreserveSig, a failing HRESULT becomes an
 * exception and the last out parameter becomes the result.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.DirectWrite
{
    /// <summary>
    /// Rasterises a prepared glyph run into an alpha texture. The usual order is
    /// GetAlphaTextureBounds to size the buffer, then CreateAlphaTexture into it, then
    /// GetAlphaBlendParams to get the gamma, contrast and ClearType level for blending that texture
    /// onto a surface.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("7D97DBF7-E085-42D4-81E3-6A883BDED118")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteGlyphRunAnalysis
    {
        unsafe void GetAlphaTextureBounds(DWRITE_TEXTURE_TYPE textureType, RECT* textureBounds);

        /// <summary>
        /// alphaValues is passed by reference to the first byte of the caller's buffer, and
        /// bufferSize must cover the bounds. Aliased textures take one byte per pixel and ClearType
        /// 3x1 textures take three, so a 10 by 4 bound needs 40 or 120 bytes.
        /// </summary>
        unsafe void CreateAlphaTexture(DWRITE_TEXTURE_TYPE textureType, RECT* textureBounds, out byte alphaValues, uint bufferSize);

        void GetAlphaBlendParams(IDWriteRenderingParams renderingParams, out float blendGamma, out float blendEnhancedContrast, out float blendClearTypeLevel);
    }

    /// <summary>
    /// Holds one string per locale, such as the names of a font family.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("08256209-099A-4B34-B86D-C22B110E7771")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteLocalizedStrings
    {
        /// <summary>
        /// PreserveSig hands back the native count directly instead of treating it as an HRESULT.
        /// </summary>
        [PreserveSig]
        uint GetCount();

        /// <summary>
        /// When exists comes back false, index does not name a matching entry, so callers usually
        /// fall back to another locale or to index 0.
        /// </summary>
        unsafe void FindLocaleName(PCWSTR localeName, out uint index, BOOL* exists);

        void GetLocaleNameLength(uint index, out uint length);

        void GetLocaleName(uint index, PWSTR localeName, uint size);

        /// <summary>
        /// The length excludes the terminating null, so the buffer given to GetString needs length
        /// plus one characters; "Arial" has length 5 and needs 6.
        /// </summary>
        void GetStringLength(uint index, out uint length);

        void GetString(uint index, PWSTR stringBuffer, uint size);
    }

    /// <summary>
    /// Converts between GDI font descriptions (LOGFONTW, device contexts) and DirectWrite fonts and
    /// faces, and creates a bitmap render target tied to a device context.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("1EDD9491-9853-4299-898F-6432983B6F3A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteGdiInterop
    {
        unsafe void CreateFontFromLOGFONT(LOGFONTW* logFont, out IDWriteFont font);

        unsafe void ConvertFontToLOGFONT(IDWriteFont font, LOGFONTW* logFont, BOOL* isSystemFont);

        unsafe void ConvertFontFaceToLOGFONT(IDWriteFontFace font, LOGFONTW* logFont);

        /// <summary>
        /// Builds a font face from the font currently selected into the device context.
        /// </summary>
        void CreateFontFaceFromHdc(HDC hdc, out IDWriteFontFace fontFace);

        void CreateBitmapRenderTarget(HDC hdc, uint width, uint height, out IDWriteBitmapRenderTarget renderTarget);
    }

    /// <summary>
    /// A font file is identified by a reference key plus the loader that understands it. Passing
    /// GetReferenceKey's key and size to the loader's CreateStreamFromKey yields the stream that
    /// reads the file's bytes.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("739D886A-CEF5-47DC-8769-1A8B41BEBBB0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontFile
    {
        unsafe void GetReferenceKey(void** fontFileReferenceKey, out uint fontFileReferenceKeySize);

        void GetLoader(out IDWriteFontFileLoader fontFileLoader);

        /// <summary>
        /// numberOfFaces counts the faces in a collection file; fontFaceType is optional and may be
        /// null.
        /// </summary>
        unsafe void Analyze(BOOL* isSupportedFontType, DWRITE_FONT_FILE_TYPE* fontFileType, [Optional] DWRITE_FONT_FACE_TYPE* fontFaceType, out uint numberOfFaces);
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("72755049-5FF7-435D-8348-4BE97CFA6C7C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontFileEnumerator
    {
        /// <summary>
        /// GetCurrentFontFile is only meaningful after MoveNext has set hasCurrentFile to true;
        /// false ends the enumeration.
        /// </summary>
        unsafe void MoveNext(BOOL* hasCurrentFile);

        void GetCurrentFontFile(out IDWriteFontFile fontFile);
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("727CAD4E-D6AF-4C9E-8A08-D695B11CAA49")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontFileLoader
    {
        unsafe void CreateStreamFromKey(void* fontFileReferenceKey, uint fontFileReferenceKeySize, out IDWriteFontFileStream fontFileStream);
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("6D4865FE-0AB8-4D91-8F62-5DD6BE34A3E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontFileStream
    {
        /// <summary>
        /// Each successful read yields a fragmentContext that has to be passed to
        /// ReleaseFileFragment once the caller is done with the bytes at fragmentStart.
        /// </summary>
        unsafe void ReadFileFragment(void** fragmentStart, ulong fileOffset, ulong fragmentSize, void** fragmentContext);

        /// <summary>
        /// The native method returns nothing, so PreserveSig keeps the runtime from reading a
        /// nonexistent HRESULT.
        /// </summary>
        [PreserveSig]
        unsafe void ReleaseFileFragment(void* fragmentContext);

        void GetFileSize(out ulong fileSize);

        void GetLastWriteTime(out ulong lastWriteTime);
    }

    /// <summary>
    /// An ordered list of fonts; GetFontCount bounds the index passed to GetFont.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("1A0D8438-1D97-4EC1-AEF9-A2FB86ED6ACB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontList
    {
        void GetFontCollection(out IDWriteFontCollection fontCollection);

        [PreserveSig]
        uint GetFontCount();

        void GetFont(uint index, out IDWriteFont font);
    }

    /// <summary>
    /// The IDWriteFontList and IDWriteFontFamily slots come first, in their native order, followed
    /// by the three IDWriteFontFamily1 slots.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [ComImport()]
    [Guid("DA20D8EF-812A-4C43-9802-62EC4ABD7ADF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontFamily1 : IDWriteFontList, IDWriteFontFamily
    {
        // IDWriteFontFamily methods
        void GetFontCollection(out IDWriteFontCollection? fontCollection);

        [PreserveSig]
        uint GetFontCount();

        void GetFont(uint index, out IDWriteFont? font);

        void GetFamilyNames(out IDWriteLocalizedStrings? names);

        void GetFirstMatchingFont(DWRITE_FONT_WEIGHT weight, DWRITE_FONT_STRETCH stretch, DWRITE_FONT_STYLE style, out IDWriteFont? matchingFont);

        void GetMatchingFonts(DWRITE_FONT_WEIGHT weight, DWRITE_FONT_STRETCH stretch, DWRITE_FONT_STYLE style, out IDWriteFontList? matchingFonts);

        // IDWriteFontFamily1 methods
        [PreserveSig]
        DWRITE_LOCALITY GetFontLocality(uint listIndex);

        /// <summary>
        /// This GetFont overload is a separate, later slot from the one above; the type of the
        /// caller's out variable, IDWriteFont3 or IDWriteFont, chooses which native method runs.
        /// </summary>
        void GetFont(uint listIndex, out IDWriteFont3? font);
        void GetFontFaceReference(uint listIndex, out IDWriteFontFaceReference? fontFaceReference);
    }

    /// <summary>
    /// Callback interface that DirectWrite's text analyzer pulls text and per-range properties
    /// from. Returned pointers go into caller-held text and must stay valid while analysis runs.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("688E1A58-5094-47C8-ADC8-FBCEA60AE92B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextAnalysisSource
    {
        unsafe void GetTextAtPosition(uint textPosition, ushort** textString, out uint textLength);

        /// <summary>
        /// Returns the run of text ending just before textPosition, used for context such as line
        /// breaking across chunk edges.
        /// </summary>
        unsafe void GetTextBeforePosition(uint textPosition, ushort** textString, out uint textLength);

        [PreserveSig]
        DWRITE_READING_DIRECTION GetParagraphReadingDirection();

        /// <summary>
        /// textLength reports how far from textPosition the same locale applies, letting the
        /// analyzer skip ahead by whole runs.
        /// </summary>
        unsafe void GetLocaleName(uint textPosition, out uint textLength, ushort** localeName);

        void GetNumberSubstitution(uint textPosition, out uint textLength, out IDWriteNumberSubstitution numberSubstitution);
    }

    /// <summary>
    /// Callback interface that the analyzer pushes results into, each call covering the range from
    /// textPosition for textLength characters.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("5810CD44-0CA0-4701-B3FA-BEC5182AE4F6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteTextAnalysisSink
    {
        unsafe void SetScriptAnalysis(uint textPosition, uint textLength, DWRITE_SCRIPT_ANALYSIS* scriptAnalysis);

        unsafe void SetLineBreakpoints(uint textPosition, uint textLength, DWRITE_LINE_BREAKPOINT* lineBreakpoints);

        /// <summary>
        /// explicitLevel comes from embedding controls; resolvedLevel is the final bidi level,
        /// where odd means right-to-left.
        /// </summary>
        void SetBidiLevel(uint textPosition, uint textLength, byte explicitLevel, byte resolvedLevel);

        void SetNumberSubstitution(uint textPosition, uint textLength, IDWriteNumberSubstitution numberSubstitution);
    }

    /// <summary>
    /// Queried by DirectWrite while drawing; clientDrawingContext is the same opaque pointer the
    /// caller passed to the draw call and is handed back unchanged.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("EAF3A2DA-ECF4-4D24-B644-B34F6842024B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWritePixelSnapping
    {
        unsafe void IsPixelSnappingDisabled([Optional] void* clientDrawingContext, BOOL* isDisabled);

        unsafe void GetCurrentTransform([Optional] void* clientDrawingContext, DWRITE_MATRIX* transform);

        unsafe void GetPixelsPerDip([Optional] void* clientDrawingContext, out float pixelsPerDip);
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("8339FDE3-106F-47AB-8373-1C6295EB10B3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteInlineObject
    {
        /// <summary>
        /// clientDrawingEffect is marshalled as a raw IUnknown, so any COM object, or null, can
        /// pass through without a typed interface.
        /// </summary>
        unsafe void Draw(
            [Optional] void* clientDrawingContext,
            IDWriteTextRenderer renderer,
            float originX,
            float originY,
            BOOL isSideways,
            BOOL isRightToLeft,
            [MarshalAs(UnmanagedType.IUnknown)] object clientDrawingEffect);   // DrawingEffect is IUnknown

        unsafe void GetMetrics(DWRITE_INLINE_OBJECT_METRICS* metrics);

        unsafe void GetOverhangMetrics(DWRITE_OVERHANG_METRICS* overhangs);

        /// <summary>
        /// The break conditions tell line breaking whether a break may occur on either side of the
        /// inline object.
        /// </summary>
        unsafe void GetBreakConditions(DWRITE_BREAK_CONDITION* breakConditionBefore, DWRITE_BREAK_CONDITION* breakConditionAfter);
    }

    /// <summary>
    /// Adds locality queries and download requests for font data that may not be local yet, after
    /// redeclaring the four IDWriteFontFileStream slots.
    /// </summary>
    [ComImport()]
    [Guid("4DB3757A-2C72-4ED9-B2B6-1ABABE1AFF9C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRemoteFontFileStream : IDWriteFontFileStream
    {
        new unsafe void ReadFileFragment(void** fragmentStart, ulong fileOffset, ulong fragmentSize, void** fragmentContext);

        [PreserveSig]
        new unsafe void ReleaseFileFragment(void* fragmentContext);

        new void GetFileSize(out ulong fileSize);

        new void GetLastWriteTime(out ulong lastWriteTime);

        void GetLocalFileSize(out ulong localFileSize);

        /// <summary>
        /// partialSize is passed by reference and reports how much of the requested fragment,
        /// counted from fileOffset, shares the locality reported in isLocal.
        /// </summary>
        unsafe void GetFileFragmentLocality(ulong fileOffset, ulong fragmentSize, BOOL* isLocal, ref ulong partialSize);

        [PreserveSig]
        DWRITE_LOCALITY GetLocality();

        /// <summary>
        /// Requests fragmentCount ranges from the fileFragments array; the nullable asyncResult may
        /// come back null, so check it before use.
        /// </summary>
        unsafe void BeginDownload(Guid* downloadOperationID, DWRITE_FILE_FRAGMENT* fileFragments, uint fragmentCount, out IDWriteAsyncResult? asyncResult);
    }

    /// <summary>
    /// Extends the loader with remote streams and locality lookups; the base CreateStreamFromKey is
    /// redeclared first to keep its slot.
    /// </summary>
    [ComImport()]
    [Guid("68648C83-6EDE-46C0-AB46-20083A887FDE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRemoteFontFileLoader : IDWriteFontFileLoader
    {
        new unsafe void CreateStreamFromKey(void* fontFileReferenceKey, uint fontFileReferenceKeySize, out IDWriteFontFileStream fontFileStream);

        unsafe void CreateRemoteStreamFromKey(void* fontFileReferenceKey, uint fontFileReferenceKeySize, out IDWriteRemoteFontFileStream fontFileStream);

        unsafe void GetLocalityFromKey(void* fontFileReferenceKey, uint fontFileReferenceKeySize, DWRITE_LOCALITY* locality);

        /// <summary>
        /// Builds a font file reference from a URL resolved against baseUrl, using the factory
        /// passed in.
        /// </summary>
        void CreateFontFileReferenceFromUrl(
            IDWriteFactory factory,
            PCWSTR baseUrl,
            PCWSTR fontFileUrl,
            out IDWriteFontFile fontFile);
    }

    /// <summary>
    /// Loader for font data held in memory; fontDataSize gives the byte length at fontData, and
    /// ownerObject crosses as a raw IUnknown.
    /// </summary>
    [ComImport()]
    [Guid("DC102F47-A12D-4B1C-822D-9E117E33043F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteInMemoryFontFileLoader : IDWriteFontFileLoader
    {
        new unsafe void CreateStreamFromKey(void* fontFileReferenceKey, uint fontFileReferenceKeySize, out IDWriteFontFileStream fontFileStream);

        unsafe void CreateInMemoryFontFileReference(
            IDWriteFactory factory,
            void* fontData,
            uint fontDataSize,
            [MarshalAs(UnmanagedType.IUnknown)] object ownerObject,
            out IDWriteFontFile fontFile);

        /// <summary>
        /// PreserveSig returns the native count directly.
        /// </summary>
        [PreserveSig]
        uint GetFileCount();
    }

    /// <summary>
    /// A queryable set of font faces. The GetPropertyValues and GetMatchingFonts overloads are each
    /// separate native slots in declared order, so reordering them would call the wrong native
    /// method.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [ComImport()]
    [Guid("53585141-D9F8-4095-8321-D73CF6BD116B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontSet
    {
        [PreserveSig]
        uint GetFontCount();

        void GetFontFaceReference(uint listIndex, out IDWriteFontFaceReference? fontFaceReference);

        /// <summary>
        /// When exists is false, listIndex does not refer to a matching entry in this set.
        /// </summary>
        unsafe void FindFontFaceReference(IDWriteFontFaceReference? fontFaceReference, out uint listIndex, BOOL* exists);

        unsafe void FindFontFace(IDWriteFontFace? fontFace, out uint listIndex, BOOL* exists);

        void GetPropertyValues(DWRITE_FONT_PROPERTY_ID propertyID, out IDWriteStringList? values);

        void GetPropertyValues(DWRITE_FONT_PROPERTY_ID propertyID, PCWSTR preferredLocaleNames, out IDWriteStringList? values);

        /// <summary>
        /// Reads one property for the entry at listIndex; exists reports whether that font has the
        /// property at all.
        /// </summary>
        unsafe void GetPropertyValues(uint listIndex, DWRITE_FONT_PROPERTY_ID propertyId, BOOL* exists, out IDWriteLocalizedStrings? values);

        unsafe void GetPropertyOccurrenceCount(DWRITE_FONT_PROPERTY* property, out uint propertyOccurrenceCount);

        void GetMatchingFonts(PCWSTR familyName, DWRITE_FONT_WEIGHT fontWeight, DWRITE_FONT_STRETCH fontStretch, DWRITE_FONT_STYLE fontStyle, out IDWriteFontSet? filteredSet);

        /// <summary>
        /// properties points to propertyCount entries; the filtered set holds the fonts that match
        /// them.
        /// </summary>
        unsafe void GetMatchingFonts(DWRITE_FONT_PROPERTY* properties, uint propertyCount, out IDWriteFontSet? filteredSet);
    }

    /// <summary>
    /// Accumulates face references and whole sets, then CreateFontSet produces a set from what was
    /// added so far.
    /// </summary>
    [ComImport()]
    [Guid("2F642AFE-9C68-4F40-B8BE-457401AFCB3D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontSetBuilder
    {
        unsafe void AddFontFaceReference(IDWriteFontFaceReference fontFaceReference, DWRITE_FONT_PROPERTY* properties, uint propertyCount);

        void AddFontFaceReference(IDWriteFontFaceReference fontFaceReference);

        void AddFontSet(IDWriteFontSet fontSet);

        void CreateFontSet(out IDWriteFontSet? fontSet);
    }

    /// <summary>
    /// The four IDWriteFontSetBuilder slots are redeclared with new before AddFontFile so its slot
    /// lands after them.
    /// </summary>
    [ComImport()]
    [Guid("3FF7715F-3CDC-4DC6-9B72-EC5621DCCAFD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteFontSetBuilder1 : IDWriteFontSetBuilder
    {
        // IDWriteFontSetBuilder
        new unsafe void AddFontFaceReference(IDWriteFontFaceReference fontFaceReference, DWRITE_FONT_PROPERTY* properties, uint propertyCount);

        new void AddFontFaceReference(IDWriteFontFaceReference fontFaceReference);

        new void AddFontSet(IDWriteFontSet fontSet);

        new void CreateFontSet(out IDWriteFontSet? fontSet);

        void AddFontFile(IDWriteFontFile fontFile);
    }

    /// <summary>
    /// A list of strings, each with its own locale; as with IDWriteLocalizedStrings, lengths
    /// exclude the null, so buffers need length plus one characters.
    /// </summary>
    [ComImport()]
    [Guid("CFEE3140-1157-47CA-8B85-31BFCF3F2D0E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteStringList
    {
        [PreserveSig]
        uint GetCount();

        void GetLocaleNameLength(uint listIndex, out uint length);

        void GetLocaleName(uint listIndex, PWSTR localeName, uint size);

        void GetStringLength(uint listIndex, out uint length);

        void GetString(uint listIndex, PWSTR stringBuffer, uint stringBufferSize);
    }

    /// <summary>
    /// Each rendering-params version repeats every inherited getter in base order, so the slots of
    /// later versions line up with the native vtable.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
    [ComImport()]
    [Guid("94413CF4-A6FC-4248-8B50-6674348FCAD3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRenderingParams1 : IDWriteRenderingParams
    {
        [PreserveSig]
        new float GetGamma();

        [PreserveSig]
        new float GetEnhancedContrast();

        [PreserveSig]
        new float GetClearTypeLevel();

        [PreserveSig]
        new DWRITE_PIXEL_GEOMETRY GetPixelGeometry();

        [PreserveSig]
        new DWRITE_RENDERING_MODE GetRenderingMode();

        /// <summary>
        /// Contrast enhancement used for grayscale antialiasing, separate from the ClearType value
        /// of GetEnhancedContrast.
        /// </summary>
        [PreserveSig]
        float GetGrayscaleEnhancedContrast();
    }

    /// <summary>
    /// Adds GetGridFitMode after the six inherited getters.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
    [ComImport()]
    [Guid("F9D711C3-9777-40AE-87E8-3E5AF9BF0948")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRenderingParams2 : IDWriteRenderingParams, IDWriteRenderingParams1
    {
        // IDWriteRenderingParams
        [PreserveSig]
        new float GetGamma();

        [PreserveSig]
        new float GetEnhancedContrast();

        [PreserveSig]
        new float GetClearTypeLevel();

        [PreserveSig]
        new DWRITE_PIXEL_GEOMETRY GetPixelGeometry();

        [PreserveSig]
        new DWRITE_RENDERING_MODE GetRenderingMode();

        // IDWriteRenderingParams1
        [PreserveSig]
        new float GetGrayscaleEnhancedContrast();

        // IDWriteRenderingParams2
        [PreserveSig]
        DWRITE_GRID_FIT_MODE GetGridFitMode();
    }

    /// <summary>
    /// Adds GetRenderingMode1 after the seven inherited getters; its DWRITE_RENDERING_MODE1 type is
    /// distinct from the DWRITE_RENDERING_MODE that GetRenderingMode returns.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [ComImport()]
    [Guid("B7924BAA-391B-412A-8C5C-E44CC2D867DC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRenderingParams3 : IDWriteRenderingParams, IDWriteRenderingParams1, IDWriteRenderingParams2
    {
        // IDWriteRenderingParams
        [PreserveSig]
        new float GetGamma();

        [PreserveSig]
        new float GetEnhancedContrast();

        [PreserveSig]
        new float GetClearTypeLevel();

        [PreserveSig]
        new DWRITE_PIXEL_GEOMETRY GetPixelGeometry();

        [PreserveSig]
        new DWRITE_RENDERING_MODE GetRenderingMode();

        // IDWriteRenderingParams1
        [PreserveSig]
        new float GetGrayscaleEnhancedContrast();

        // IDWriteRenderingParams2
        [PreserveSig]
        new DWRITE_GRID_FIT_MODE GetGridFitMode();

        // IDWriteRenderingParams3
        [PreserveSig]
        DWRITE_RENDERING_MODE1 GetRenderingMode1();
    }

    /// <summary>
    /// Base rendering parameters; every getter returns its value directly through PreserveSig, and
    /// IDWriteGlyphRunAnalysis.GetAlphaBlendParams takes an instance to derive blending values.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [ComImport()]
    [Guid("2F0DA53A-2ADD-47CD-82EE-D9EC34688E75")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDWriteRenderingParams
    {
        [PreserveSig]
        float GetGamma();

        [PreserveSig]
        float GetEnhancedContrast();

        [PreserveSig]
        float GetClearTypeLevel();

        [PreserveSig]
        DWRITE_PIXEL_GEOMETRY GetPixelGeometry();

        [PreserveSig]
        DWRITE_RENDERING_MODE GetRenderingMode();
    }
}
