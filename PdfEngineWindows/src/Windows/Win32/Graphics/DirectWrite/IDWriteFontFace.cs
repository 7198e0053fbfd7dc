/*
 * Works with one font face at glyph level. It maps code points to glyph indices, reads design and
 * GDI-compatible glyph metrics, fetches raw OpenType tables and writes glyph outlines into a
 * Direct2D geometry sink. A typical sequence is GetGlyphIndices, then metrics or
 * GetGlyphRunOutline with the resulting indices. To scale a design-unit value to DIPs, multiply it
 * by emSize and divide by designUnitsPerEm from GetMetrics.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("5F49804D-7024-4D43-BFA9-D25984F53849")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontFace
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_FACE_TYPE GetType();
        /// <summary>
        /// On return, numberOfFiles holds the file count, and SizeParamIndex 0 ties the fontFiles
        /// array to that count.
        /// </summary>
        void GetFiles(ref uint numberOfFiles, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFile[] fontFiles);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetIndex();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_SIMULATIONS GetSimulations();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsSymbolFont();
        [global::System.Runtime.InteropServices.PreserveSig()]
        unsafe void GetMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetrics);
        /// <summary>
        /// The ushort return caps the count at 65535, and valid glyph indices run from 0 to count
        /// minus one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        ushort GetGlyphCount();

        /// <summary>
        /// glyphMetrics must point to glyphCount structs. Example: an advanceWidth of 1024 with
        /// designUnitsPerEm 2048 at emSize 12 gives 1024 * 12 / 2048 = 6 DIPs.
        /// </summary>
        unsafe void GetDesignGlyphMetrics([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices, uint glyphCount, global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways);
        /// <summary>
        /// glyphIndices must be preallocated with at least codePointCount entries, since
        /// SizeParamIndex 1 sizes both arrays by that count. A code point the face cannot map
        /// yields glyph 0.
        /// </summary>
        void GetGlyphIndices([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] codePoints, uint codePointCount, [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] ushort[] glyphIndices);

        /// <summary>
        /// The tag packs four ASCII letters with the first in the lowest byte, so 'head' becomes
        /// 0x64616568. When exists is nonzero, tableData stays valid only until tableContext is
        /// passed to ReleaseFontTable.
        /// </summary>
        unsafe void TryGetFontTable(uint openTypeTableTag, void** tableData, out uint tableSize, void** tableContext, global::Windows.Win32.Foundation.BOOL* exists);

        /// <summary>
        /// Call this once for each successful TryGetFontTable, after the last read of its data.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void ReleaseFontTable(void* tableContext);

        /// <summary>
        /// glyphAdvances and glyphOffsets may be null; otherwise each must hold glyphCount entries,
        /// the count SizeParamIndex 4 refers to.
        /// </summary>
        unsafe void GetGlyphRunOutline(float emSize, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4)] ushort[] glyphIndices, [global::System.Runtime.InteropServices.Optional] float* glyphAdvances, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_OFFSET* glyphOffsets, uint glyphCount, global::Windows.Win32.Foundation.BOOL isSideways, global::Windows.Win32.Foundation.BOOL isRightToLeft, global::Windows.Win32.Graphics.Direct2D.Common.ID2D1SimplifiedGeometrySink geometrySink);

        /// <summary>
        /// pixelsPerDip is DPI / 96, so 144 DPI gives 1.5.
        /// </summary>
        unsafe void GetRecommendedRenderingMode(float emSize, float pixelsPerDip, global::Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode, global::Windows.Win32.Graphics.DirectWrite.IDWriteRenderingParams renderingParams, global::Windows.Win32.Graphics.DirectWrite.DWRITE_RENDERING_MODE* renderingMode);
        /// <summary>
        /// A null transform means identity.
        /// </summary>
        unsafe void GetGdiCompatibleMetrics(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontFaceMetrics);
        unsafe void GetGdiCompatibleGlyphMetrics(float emSize, float pixelsPerDip, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_MATRIX* transform, global::Windows.Win32.Foundation.BOOL useGdiNatural, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 5)] ushort[] glyphIndices, uint glyphCount, global::Windows.Win32.Graphics.DirectWrite.DWRITE_GLYPH_METRICS* glyphMetrics, global::Windows.Win32.Foundation.BOOL isSideways);
    }
}
