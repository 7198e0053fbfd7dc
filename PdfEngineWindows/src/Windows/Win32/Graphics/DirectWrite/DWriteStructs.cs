/*
 * Defines plain value types that mirror DirectWrite's native structures, so they can be passed by
 * pointer, by value or by in to the COM interfaces of the text and graphics code. Structs default
 * to sequential layout, so the order and width of each field is the native layout: reordering,
 * adding or retyping a field shifts every later offset and corrupts what native code reads. The
 * only explicit layout is DWRITE_PANOSE, where two views share offset zero. Pointer and PCWSTR
 * fields refer to memory these structs do not own, so whoever fills one must keep that memory
 * alive and pinned for as long as native code can read it.
 */
#pragma warning disable

using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_FONT_METRICS
    {
        /// <summary>
        /// The other font metrics are in design units, so scale each one by fontEmSize /
        /// designUnitsPerEm to get DIPs; for example, ascent 1900 with 2048 units per em at a 12
        /// DIP font is 1900 / 2048 * 12, about 11.13 DIPs.
        /// </summary>
        internal ushort designUnitsPerEm;

        internal ushort ascent;

        /// <summary>
        /// Unsigned, so this is a distance below the baseline and not a signed offset, unlike
        /// lineGap, which is a short and may be negative.
        /// </summary>
        internal ushort descent;

        internal short lineGap;

        internal ushort capHeight;

        internal ushort xHeight;

        /// <summary>
        /// Signed, because this is an offset from the baseline and not a distance; it is in design
        /// units like the other metrics.
        /// </summary>
        internal short underlinePosition;

        internal ushort underlineThickness;

        internal short strikethroughPosition;

        internal ushort strikethroughThickness;
    }

    /// <summary>
    /// The base metrics come first, so the first twenty bytes read the same as DWRITE_FONT_METRICS.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_FONT_METRICS1
    {
        internal DWRITE_FONT_METRICS Base;

        internal short glyphBoxLeft;

        internal short glyphBoxTop;

        internal short glyphBoxRight;

        internal short glyphBoxBottom;

        internal short subscriptPositionX;

        internal short subscriptPositionY;

        internal short subscriptSizeX;

        internal short subscriptSizeY;

        internal short superscriptPositionX;

        internal short superscriptPositionY;

        internal short superscriptSizeX;

        internal short superscriptSizeY;

        /// <summary>
        /// BOOL is a four-byte integer, so test it against zero rather than comparing it with one.
        /// </summary>
        internal BOOL hasTypographicMetrics;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_GLYPH_METRICS
    {
        internal int leftSideBearing;

        /// <summary>
        /// Advances are unsigned while bearings are signed, so a bearing can be negative where ink
        /// overhangs the advance box.
        /// </summary>
        internal uint advanceWidth;

        internal int rightSideBearing;

        internal int topSideBearing;

        internal uint advanceHeight;

        internal int bottomSideBearing;

        internal int verticalOriginY;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_GLYPH_OFFSET
    {
        /// <summary>
        /// Shifts one glyph from its nominal pen position: advanceOffset runs along the advance
        /// direction and ascenderOffset runs across it.
        /// </summary>
        internal float advanceOffset;

        internal float ascenderOffset;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_MATRIX
    {
        /// <summary>
        /// A 2x3 affine transform in which a point (x, y) maps to x' = x*m11 + y*m21 + dx and y' =
        /// x*m12 + y*m22 + dy; for example, m11 = m22 = 2 with dx = 10 sends (3, 4) to (16, 8).
        /// </summary>
        internal float m11;

        internal float m12;

        internal float m21;

        internal float m22;

        internal float dx;

        internal float dy;
    }

    /// <summary>
    /// fontFace is a marshalled interface, so the run is passed by in and copied to a native
    /// structure for each call; the three arrays are raw pointers and must stay pinned until the
    /// call returns.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct DWRITE_GLYPH_RUN
    {
        internal IDWriteFontFace fontFace;

        internal float fontEmSize;

        /// <summary>
        /// Element count for each of the three arrays below, so every array must hold at least this
        /// many entries.
        /// </summary>
        internal uint glyphCount;

        internal ushort* glyphIndices;

        internal float* glyphAdvances;

        internal DWRITE_GLYPH_OFFSET* glyphOffsets;

        internal BOOL isSideways;

        /// <summary>
        /// A Unicode bidi embedding level, where an odd value such as 1 means the run reads right
        /// to left and an even value such as 0 means left to right.
        /// </summary>
        internal uint bidiLevel;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct DWRITE_GLYPH_RUN_DESCRIPTION
    {
        internal PCWSTR localeName;

        internal PCWSTR @string;

        /// <summary>
        /// Counted in UTF-16 code units, so a character outside the BMP takes two positions here
        /// and two entries in clusterMap.
        /// </summary>
        internal uint stringLength;

        /// <summary>
        /// Holds one entry per text position, each giving the index of the first glyph of that
        /// position's cluster within the run.
        /// </summary>
        internal ushort* clusterMap;

        internal uint textPosition;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_UNICODE_RANGE
    {
        /// <summary>
        /// Both ends are inclusive: first 0x41 and last 0x5A cover 26 code points, not 25.
        /// </summary>
        internal uint first;

        internal uint last;
    }

    /// <summary>
    /// Ten PANOSE bytes; the union's other views name the same bytes per family kind.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe partial struct DWRITE_PANOSE
    {
        [FieldOffset(0)]
        internal fixed byte values[10];

        /// <summary>
        /// Aliases values[0], so writing familyKind also changes the first byte of the array.
        /// </summary>
        [FieldOffset(0)]
        internal byte familyKind;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_FONT_PROPERTY
    {
        internal DWRITE_FONT_PROPERTY_ID propertyId;

        internal PCWSTR propertyValue;

        internal PCWSTR localeName;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_TRIMMING
    {
        internal DWRITE_TRIMMING_GRANULARITY granularity;

        /// <summary>
        /// Holds a code point as a uint rather than a char, so it can name a character outside the
        /// BMP.
        /// </summary>
        internal uint delimiter;

        internal uint delimiterCount;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_UNDERLINE
    {
        internal float width;

        internal float thickness;

        internal float offset;

        /// <summary>
        /// Unlike DWRITE_STRIKETHROUGH, the underline also carries runHeight, so the two structs
        /// differ in layout and cannot be read through each other.
        /// </summary>
        internal float runHeight;

        internal DWRITE_READING_DIRECTION readingDirection;

        internal DWRITE_FLOW_DIRECTION flowDirection;

        internal PCWSTR localeName;

        internal DWRITE_MEASURING_MODE measuringMode;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_STRIKETHROUGH
    {
        internal float width;

        internal float thickness;

        internal float offset;

        internal DWRITE_READING_DIRECTION readingDirection;

        internal DWRITE_FLOW_DIRECTION flowDirection;

        internal PCWSTR localeName;

        internal DWRITE_MEASURING_MODE measuringMode;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_INLINE_OBJECT_METRICS
    {
        internal float width;

        internal float height;

        internal float baseline;

        internal BOOL supportsSideways;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_OVERHANG_METRICS
    {
        /// <summary>
        /// Each side is measured outward from the layout box, so a positive value means ink extends
        /// past that edge.
        /// </summary>
        internal float left;

        internal float top;

        internal float right;

        internal float bottom;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_TEXT_RANGE
    {
        /// <summary>
        /// Covers the half-open span from startPosition up to startPosition + length; start 5 with
        /// length 3 affects positions 5, 6 and 7, and length 0 affects nothing.
        /// </summary>
        internal uint startPosition;

        internal uint length;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_LINE_METRICS
    {
        /// <summary>
        /// Counts every text position on the line, trailing whitespace and the newline included, so
        /// adding length across all lines walks the whole text.
        /// </summary>
        internal uint length;

        internal uint trailingWhitespaceLength;

        internal uint newlineLength;

        internal float height;

        internal float baseline;

        internal BOOL isTrimmed;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_TEXT_METRICS
    {
        internal float left;

        internal float top;

        internal float width;

        /// <summary>
        /// Differs from width only when a line ends in whitespace, since the trailing spaces are
        /// counted here but not in width.
        /// </summary>
        internal float widthIncludingTrailingWhitespace;

        internal float height;

        /// <summary>
        /// The box the layout was given rather than a measured size, so this can be larger or
        /// smaller than width and height.
        /// </summary>
        internal float layoutWidth;

        internal float layoutHeight;

        internal uint maxBidiReorderingDepth;

        internal uint lineCount;
    }

    /// <summary>
    /// _bitfield packs, from the low bit up, canWrapLineAfter, isWhitespace, isNewline,
    /// isSoftHyphen and isRightToLeft, one bit each; the other eleven bits are padding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_CLUSTER_METRICS
    {
        internal float width;

        /// <summary>
        /// Counted in text positions, so summing length over all clusters gives the text length.
        /// </summary>
        internal ushort length;

        internal ushort _bitfield;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_HIT_TEST_METRICS
    {
        /// <summary>
        /// Together with length, this maps the hit box back to a span of the text.
        /// </summary>
        internal uint textPosition;

        internal uint length;

        internal float left;

        internal float top;

        internal float width;

        internal float height;

        internal uint bidiLevel;

        internal BOOL isText;

        internal BOOL isTrimmed;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_SCRIPT_ANALYSIS
    {
        internal ushort script;

        internal DWRITE_SCRIPT_SHAPES shapes;
    }

    /// <summary>
    /// One byte: breakConditionBefore in bits 0-1 and breakConditionAfter in bits 2-3 (both
    /// DWRITE_BREAK_CONDITION values), isWhitespace in bit 4, isSoftHyphen in bit 5.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_LINE_BREAKPOINT
    {
        internal byte _bitfield;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct DWRITE_TYPOGRAPHIC_FEATURES
    {
        /// <summary>
        /// Points to featureCount entries that the caller owns; with featureCount 0 no entry is
        /// read.
        /// </summary>
        internal DWRITE_FONT_FEATURE* features;

        internal uint featureCount;
    }

    /// <summary>
    /// Bit 0 is isShapedAlone and bit 2 canBreakShapingAfter; the rest is reserved.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_SHAPING_TEXT_PROPERTIES
    {
        internal ushort _bitfield;
    }

    /// <summary>
    /// justification in bits 0-3, then isClusterStart, isDiacritic and isZeroWidthSpace in bits 4,
    /// 5 and 6; the upper nine bits are reserved.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DWRITE_SHAPING_GLYPH_PROPERTIES
    {
        internal ushort _bitfield;
    }
}
