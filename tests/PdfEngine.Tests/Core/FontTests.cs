/*
 * Checks font handling: TrueType glyph outlines and their caching, composite glyph transforms,
 * damaged and truncated font data, system font substitution, and mapping of encoding codes and
 * glyph names to Unicode. The TrueType tests build their fonts from TestFonts.MinimalTrueType.
 */
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;
using Xunit;

namespace PdfEngine.Tests.Core;

public class FontTests
{
    [Fact]
    public void QuadraticGlyphBecomesOneCachedCubic()
    {
        var font = new TrueTypeFont(TestFonts.MinimalTrueType());
        ushort glyph = font.GlyphForUnicode('A');
        var path = font.Glyph(glyph);
        Assert.Equal(1, glyph);
        // The cubic's end points 0,0 and 1,0 with control points 1/3,2/3 and 2/3,2/3 imply a
        // quadratic control point of 0.5,1.
        Assert.Equal([PathCommand.MoveTo, PathCommand.CurveTo, PathCommand.Close], path.Commands);
        // Control points two thirds of the way from each end to the quadratic's control point, in em units.
        Assert.Equal(new[] { 0, 0, 1 / 3.0, 2 / 3.0, 2 / 3.0, 2 / 3.0, 1, 0 }.Select(v => Math.Round(v, 9)), path.Data.Select(v => Math.Round(v, 9)));
        // Getting the same instance on a second call shows the converted path is cached per glyph.
        Assert.Same(path, font.Glyph(glyph));
        Assert.Equal(0.6, font.Advance(glyph));
    }

    [Fact]
    public void CompositeScalesThenMovesItsComponent()
    {
        var font = new TrueTypeFont(TestFonts.MinimalTrueType());
        var simple = font.Glyph(1).Data;
        var composite = font.Glyph(2).Data;
        // Eight values are four points, the component's x,y pairs.
        Assert.Equal(8, composite.Count);
        // Even indices are x values: each coordinate is halved and x is moved by 0.1, e.g. 1/3
        // becomes 1/6 + 0.1.
        for (int i = 0; i < simple.Count; i++)
            Assert.Equal(simple[i] * 0.5 + (i % 2 == 0 ? 0.1 : 0), composite[i], 9);
    }

    [Fact]
    public void DamagedGlyphIsEmptyAndTruncatedFontIsRefused()
    {
        var bytes = TestFonts.MinimalTrueType();
        // Glyph 1's instruction length (after the 124-byte directory, the 32-byte cmap, the 10-byte
        // glyph header and one end point) sends its flags past the end of the font.
        bytes[12 + 16 * 7 + 32 + 12] = 0xFF;
        // 0xFF in the high byte makes the instruction length at least 65280 bytes; the glyph comes
        // back empty instead of the read failing.
        Assert.True(new TrueTypeFont(bytes).Glyph(1).IsEmpty);
        // 100 bytes end inside the 124-byte table directory, so the constructor throws.
        Assert.Throws<InvalidDataException>(() => new TrueTypeFont(bytes[..100]));
    }

    [Fact]
    public void SubstituteForHelveticaBoldDrawsLatinText()
    {
        var font = SystemFonts.Find("ABCDEF+Helvetica-Bold", false, false, 0);
        Assert.NotNull(font);
        Assert.False(font.Glyph(font.GlyphForUnicode('H')).IsEmpty);
        // Both names yield the same font object.
        Assert.Same(font, SystemFonts.Find("Arial,Bold", false, false, 0));
    }

    [Fact]
    public void CodesAndGlyphNamesReachUnicode()
    {
        Assert.Equal('€', FontEncodings.Get("WinAnsiEncoding")![0x80]);
        Assert.Equal('\u2019', FontEncodings.Get("StandardEncoding")![0x27]);
        Assert.Equal('Ä', FontEncodings.Get("MacRomanEncoding")![0x80]);
        Assert.Equal(0x20AC, FontEncodings.UnicodeOf("Euro"));
        Assert.Equal(0x2022, FontEncodings.UnicodeOf("uni2022"));
        Assert.Equal(0x1F600, FontEncodings.UnicodeOf("u1F600"));
        // A suffix after a dot is dropped before the name is looked up.
        Assert.Equal('a', FontEncodings.UnicodeOf("a.sc"));
        Assert.Equal(-1, FontEncodings.UnicodeOf("bogus"));
    }
}
