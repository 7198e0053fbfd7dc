using Windows.Win32;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.DirectWrite;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;

namespace PdfEngine.Windows;

public sealed partial class Direct2DDevice
{
    /// <summary>Draws the run through DirectWrite at 1 em in text space; false sends the renderer
    /// back to glyph outlines.</summary>
    public unsafe bool DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs,
        in Matrix textToDevice, RgbColor color, float alpha)
    {
        if (!UseDirectWriteText || !DirectWriteFonts.TryGetFace(font, out var face)) return false;
        var rt = RequireTarget();
        int n = glyphs.Length;
        Span<ushort> indices = n <= 64 ? stackalloc ushort[n] : new ushort[n];
        Span<float> advances = n <= 64 ? stackalloc float[n] : new float[n];
        Span<DWRITE_GLYPH_OFFSET> offsets = n <= 64 ? stackalloc DWRITE_GLYPH_OFFSET[n] : new DWRITE_GLYPH_OFFSET[n];
        // DirectWrite places each glyph at the pen plus its offset; the offsets carry whatever the
        // placements add beyond the plain advances (kerning, spacing, rise).
        double pen = 0;
        for (int i = 0; i < n; i++)
        {
            indices[i] = glyphs[i].Glyph;
            advances[i] = (float)glyphs[i].Advance;
            offsets[i] = new DWRITE_GLYPH_OFFSET
            {
                advanceOffset = (float)(glyphs[i].X - pen),
                ascenderOffset = (float)glyphs[i].Y,
            };
            pen += glyphs[i].Advance;
        }
        // DirectWrite's y runs down and text space's up, so the run is flipped before textToDevice.
        var matrix = ToD2D(new Matrix(1, 0, 0, -1, 0, 0).Multiply(in textToDevice));
        rt.GetTransform(out D2D_MATRIX_3X2_F previous);
        try
        {
            rt.SetTransform(&matrix);
            fixed (ushort* pIndices = indices)
            fixed (float* pAdvances = advances)
            fixed (DWRITE_GLYPH_OFFSET* pOffsets = offsets)
            {
                var run = new DWRITE_GLYPH_RUN
                {
                    fontFace = face!,
                    fontEmSize = 1f,
                    glyphCount = (uint)n,
                    glyphIndices = pIndices,
                    glyphAdvances = pAdvances,
                    glyphOffsets = pOffsets,
                };
                rt.DrawGlyphRun(default, in run, Brush(color, alpha),
                    DWRITE_MEASURING_MODE.DWRITE_MEASURING_MODE_NATURAL);
            }
            PrimitiveCount++;
        }
        finally
        {
            rt.SetTransform(&previous);
        }
        return true;
    }
}
