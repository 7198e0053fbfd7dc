/*
 * Lays out shown strings as glyphs in text space and draws them according to the render mode.
 * ShowText walks the string or TJ array, building each glyph's placement and advancing a pen, then
 * moves the text matrix by the total. DrawGlyphs sends a native glyph run when it can; otherwise
 * it fills, strokes and collects TrueType outlines, and it runs Type 3 procedures as forms.
 * Outlines shown in clip modes collect between BT and ET and become one clip at ET.
 */
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

// Text objects: shown strings become glyph runs, filled and stroked outlines, Type 3 procedures and the ET clip.
public sealed partial class PageRenderer
{
    /// <summary>Outlines shown in a clip render mode (4-7) since BT, in device space.</summary>
    private PdfPath? _textClip;

    partial void BeginText() => _textClip = null;

    partial void EndText()
    {
        if (_textClip is { } clip) _device.Clip(clip, Matrix.Identity, FillRule.NonZeroWinding);
        _textClip = null;
    }

    partial void ShowText(PdfObject operand)
    {
        if (_gs.Font is null) return;
        var font = PdfFont.Get(_gs.Font);
        double size = _gs.FontSize, th = _gs.HorizontalScaling / 100, sx = size * th, x = 0, y = 0;
        var glyphs = new List<(int Code, Matrix GlyphToText)>();
        foreach (var item in operand is PdfArray array ? array.Items : [operand])
        {
            if (item is PdfNumber n)
            {
                // TJ numbers are thousandths of text space and are subtracted from the pen: at
                // size 12 and scaling 100, -250 moves x right by 3.
                if (font.Vertical) y -= n.Value / 1000 * size;
                else x -= n.Value / 1000 * sx;
            }
            if (item is not PdfString s) continue;
            // Codes are one or two bytes, with two-byte codes read big-endian; a trailing odd byte
            // is ignored.
            for (int i = 0; i + font.CodeBytes <= s.Bytes.Length; i += font.CodeBytes)
            {
                int code = font.CodeBytes == 2 ? s.Bytes[i] << 8 | s.Bytes[i + 1] : s.Bytes[i];
                // Word spacing applies only to the single-byte code 32.
                double spacing = _gs.CharSpacing + (font.CodeBytes == 1 && code == 32 ? _gs.WordSpacing : 0);
                var (w1, vx, vy) = font.Vertical ? font.VerticalMetrics(code) : default;
                glyphs.Add((code, new Matrix(sx, 0, 0, size, x - vx * sx, y + _gs.Rise - vy * size)));
                if (font.Vertical) y += w1 * size + spacing;
                else x += (font.Width(code) * size + spacing) * th;
            }
        }
        var tm = _gs.TextMatrix;
        DrawGlyphs(font, glyphs, tm);
        // Only Tm advances; the line matrix is left unchanged.
        _gs.TextMatrix = Matrix.Translation(x, y).Multiply(tm);
    }

    private void DrawGlyphs(PdfFont font, List<(int Code, Matrix GlyphToText)> glyphs, Matrix textToUser)
    {
        int mode = _gs.RenderMode;
        // Hidden suppresses painting but not clipping; mode 3 does nothing and mode 7 only clips.
        bool fill = !Hidden && mode is 0 or 2 or 4 or 6, stroke = !Hidden && mode is 1 or 2 or 5 or 6, clip = mode is >= 4 and <= 7;
        var textToDevice = textToUser.Multiply(_gs.Ctm);
        if (font.IsType3)
        {
            // Type 3 glyphs are painted through their procedures and never join the text clip.
            if (fill || stroke)
                foreach (var (code, at) in glyphs) DrawType3(font, code, font.FontMatrix.Multiply(at).Multiply(textToUser));
            return;
        }
        // Fonts without TrueType outlines draw nothing.
        if (font.TrueType is not { } trueType || glyphs.Count == 0) return;
        double sx = _gs.FontSize * _gs.HorizontalScaling / 100, size = _gs.FontSize;
        if (mode == 0 && fill && _device.SupportsGlyphRuns && sx != 0 && size != 0)
        {
            // Placements are in em units, the inverse of the scale and rise that runToDevice
            // reapplies, so Translation(X, Y) × runToDevice lands where GlyphToText × textToDevice
            // does.
            var run = glyphs.Select(g => new GlyphPlacement(font.Glyph(g.Code), g.GlyphToText.E / sx,
                (g.GlyphToText.F - _gs.Rise) / size, font.Width(g.Code))).ToArray();
            var runToDevice = new Matrix(sx, 0, 0, size, 0, _gs.Rise).Multiply(textToDevice);
            // When the device declines, drawing falls through to outlines.
            if (_device.DrawGlyphRun(trueType.Device, run, runToDevice, _gs.FillColor, _gs.FillAlpha)) return;
        }
        // Even glyphs without outlines (spaces) make a clip: the text object then clips everything away.
        if (clip) _textClip ??= new PdfPath();
        foreach (var (code, at) in glyphs)
        {
            var path = trueType.Glyph(font.Glyph(code));
            if (path.IsEmpty) continue;
            var glyphToDevice = at.Multiply(textToDevice);
            if (fill) _device.FillGlyph(path, glyphToDevice, _gs.FillColor, _gs.FillAlpha);
            // Stroked in user space, so the line width is not scaled by the font size.
            if (stroke) _device.StrokePath(path.Transform(at.Multiply(textToUser)), _gs.Ctm, _gs.Stroke, _gs.StrokeColor, _gs.StrokeAlpha);
            // Clip outlines are kept in device space, matching the identity matrix that EndText
            // clips with.
            if (clip) Append(_textClip!, path.Transform(glyphToDevice));
        }
    }

    /// <summary>Runs a Type 3 glyph procedure like a form, with <paramref name="glyphToUser"/> prepended to the CTM.</summary>
    private void DrawType3(PdfFont font, int code, Matrix glyphToUser)
    {
        // Guarded against recursion and depth in the same way as DrawForm; the glyph procedure
        // runs with the font's resources, or the current ones when the font has none.
        if (font.CharProc(code) is not { } proc || _formDepth >= MaxFormDepth || !_activeForms.Add(proc)) return;
        Save();
        _formDepth++;
        try
        {
            _gs.Ctm = glyphToUser.Multiply(_gs.Ctm);
            RunContent(proc.GetDecodedData(), font.Resources ?? _resources);
        }
        finally
        {
            _formDepth--;
            Restore();
            _activeForms.Remove(proc);
        }
    }

    private static void Append(PdfPath to, PdfPath path)
    {
        var d = path.Data;
        int i = 0;
        foreach (var command in path.Commands)
        {
            switch (command)
            {
                case PathCommand.MoveTo: to.MoveTo(d[i], d[i + 1]); i += 2; break;
                case PathCommand.LineTo: to.LineTo(d[i], d[i + 1]); i += 2; break;
                case PathCommand.CurveTo: to.CurveTo(d[i], d[i + 1], d[i + 2], d[i + 3], d[i + 4], d[i + 5]); i += 6; break;
                // Commands consume Data in order: two numbers for a move or line, six for a curve
                // and none otherwise, and any other command closes the subpath.
                default: to.Close(); break;
            }
        }
    }
}
