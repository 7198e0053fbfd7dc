/*
 * Paints tiling and shading patterns for fills and strokes, and handles the sh operator.
 * PaintPattern places pattern space through the pattern's Matrix and PatternBase. It then either
 * clips to the path and calls Shade, or renders one tiling cell on an offscreen device with a
 * forked renderer and lets the device repeat it. Shade rasterizes axial and radial shadings per
 * device pixel and paints other types as one colour; strokes become pattern fills clipped to the
 * stroke outline.
 */
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;

namespace PdfEngine.Core.Rendering;

// Tiling and shading patterns, and the sh operator.
public sealed partial class PageRenderer
{
    private const int MaxTileSide = 4096;

    partial void FillPattern(PdfPath path, FillRule rule, PdfObject pattern) =>
        PaintPattern(path, _gs.Ctm, rule, pattern, _gs.FillColor, _gs.FillAlpha);

    partial void StrokePattern(PdfPath path, PdfObject pattern)
    {
        Save();
        try
        {
            _device.ClipToStroke(path, _gs.Ctm, _gs.Stroke);
            // Clipped to the stroke outline, a fill of the whole device in identity space paints
            // exactly the stroke, and Restore drops the clip.
            PaintPattern(RectPath(DeviceRect), Matrix.Identity, FillRule.NonZeroWinding, pattern, _gs.StrokeColor, _gs.StrokeAlpha);
        }
        finally { Restore(); }
    }

    partial void PaintShading(PdfObject shading)
    {
        Save();
        // sh paints the whole device inside the current clip, using the CTM as shading space and
        // ignoring Background.
        try { Shade(shading, _gs.Ctm, DeviceRect, _gs.FillAlpha, false); }
        finally { Restore(); }
    }

    private PdfRect DeviceRect => new(0, 0, _device.Width, _device.Height);

    private static PdfPath RectPath(PdfRect r)
    {
        var path = new PdfPath();
        path.Rect(r.X1, r.Y1, r.Width, r.Height);
        return path;
    }

    private static RgbColor RgbOf(ColorSpace space, double[] c)
    {
        // Padding to the space's component count lets a short array convert, with missing
        // components read as 0.
        var comps = new float[Math.Max(space.Components, c.Length)];
        for (int i = 0; i < c.Length; i++) comps[i] = (float)c[i];
        return space.ToRgb(comps);
    }

    /// <summary>Fills with a pattern; <paramref name="color"/> is the current colour an uncoloured tiling pattern takes.</summary>
    private void PaintPattern(PdfPath path, Matrix ctm, FillRule rule, PdfObject pattern, RgbColor color, float alpha)
    {
        if (((pattern as PdfStream)?.Dictionary ?? pattern as PdfDictionary) is not { } d) return;
        // Pattern space is placed by PatternBase, not the current CTM; a tiling cell sets
        // PatternBase to its own tile matrix, so nested patterns follow that cell.
        var toDevice = (d.GetArray("Matrix") is { Count: 6 } m ? ToMatrix(m.Items) : Matrix.Identity).Multiply(_gs.PatternBase);
        if (d.GetInt("PatternType") == 2)
        {
            if (d.Get("Shading") is not { } shading) return;
            Save();
            try
            {
                _device.Clip(path, ctm, rule);
                var p = path.Transform(ctm).Data;
                // Path data interleaves x and y; DefaultIfEmpty gives an empty path a zero box
                // instead of letting Min throw.
                var xs = p.Where((_, i) => i % 2 == 0).DefaultIfEmpty(0).ToList();
                var ys = p.Where((_, i) => i % 2 == 1).DefaultIfEmpty(0).ToList();
                // The shading covers only the path's device bounds within the device, and passing
                // true lets Background fill where the shading does not reach.
                Shade(shading, toDevice, new PdfRect(xs.Min(), ys.Min(), xs.Max(), ys.Max()).Intersect(DeviceRect), alpha, true);
            }
            finally { Restore(); }
        }
        else if (pattern is PdfStream tiling) FillTiling(tiling, path, ctm, rule, toDevice, d.GetInt("PaintType") == 2 ? color : null, alpha);
    }

    /// <summary>Renders one step of the pattern cell at device resolution and fills the path with it repeated.</summary>
    private void FillTiling(PdfStream pattern, PdfPath path, Matrix ctm, FillRule rule, Matrix toDevice, RgbColor? color, float alpha)
    {
        var d = pattern.Dictionary;
        if (d.GetArray("BBox") is not { Count: 4 } b || _formDepth >= MaxFormDepth || !_activeForms.Add(pattern)) return;
        try
        {
            var n = b.ToNumbers();
            var box = new PdfRect(n[0], n[1], n[2], n[3]);
            // Steps default to the BBox size and lose their sign; a zero step draws nothing.
            double xStep = Math.Abs(d.GetNumber("XStep") ?? box.Width), yStep = Math.Abs(d.GetNumber("YStep") ?? box.Height);
            if (xStep == 0 || yStep == 0) return;
            int w = Math.Min(MaxTileSide, Pixels(xStep * toDevice.XScale)), h = Math.Min(MaxTileSide, Pixels(yStep * toDevice.YScale));
            // Tile pixels, top row first, onto one step of pattern space from the BBox's corner; a larger step leaves a
            // gap, a smaller one cuts the cell at the step.
            var tileToPattern = new Matrix(xStep / w, 0, 0, -yStep / h, box.X1, box.Y1 + yStep);
            // For example, xStep 10 and yStep 20 at 40 × 80 pixels make each pixel 0.25 units;
            // tile row 80 maps to box.Y1 and row 0 maps to box.Y1 + 20.
            var toTile = tileToPattern.Invert();
            using var cell = _device.CreateOffscreen(w, h);
            var renderer = Fork(cell);
            // The cell runs in a fresh state whose CTM and PatternBase are both the
            // pattern-to-tile matrix, and it counts toward MaxFormDepth.
            renderer._gs = new GraphicsState { Ctm = toTile, PatternBase = toTile };
            renderer._formDepth++;
            cell.Clip(RectPath(box), toTile, FillRule.NonZeroWinding);
            renderer.RunContent(pattern.GetDecodedData(), d.GetDict("Resources") ?? _resources);
            var tile = cell.ToImage();
            // An uncoloured cell is a shape: its coverage in the current colour, whatever colours it set.
            if (color is { } c)
                for (int i = 0, bl = Byte(c.B), g = Byte(c.G), r = Byte(c.R); i < tile.Pixels.Length; i += 4)
                {
                    // The recolouring is premultiplied: red 255 at alpha 128 becomes 128.
                    int a = tile.Pixels[i + 3];
                    (tile.Pixels[i], tile.Pixels[i + 1], tile.Pixels[i + 2]) = ((byte)(bl * a / 255), (byte)(g * a / 255), (byte)(r * a / 255));
                }
            // Tile pixels go to pattern space and then to device pixels, which is the mapping
            // FillTiled expects.
            _device.FillTiled(path, ctm, rule, tile, tileToPattern.Multiply(toDevice), alpha);
        }
        finally { _activeForms.Remove(pattern); }
    }

    /// <summary>Paints a shading through <paramref name="toDevice"/> over <paramref name="box"/> (device pixels), inside a
    /// save level for its BBox clip: axial and radial ones per pixel, the rest as one colour.</summary>
    private void Shade(PdfObject shading, Matrix toDevice, PdfRect box, float alpha, bool pattern)
    {
        var d = (shading as PdfStream)?.Dictionary ?? shading as PdfDictionary ?? throw new PdfException("a shading is neither a dictionary nor a stream");
        var space = ColorSpace.Parse(d.Get("ColorSpace"), _resources, _colorSpaces) ?? throw new PdfException("a shading's colour space is unknown");
        if (d.GetArray("BBox") is { Count: 4 } bb && bb.ToNumbers() is var n)
            _device.Clip(RectPath(new PdfRect(n[0], n[1], n[2], n[3])), toDevice, FillRule.NonZeroWinding);
        var fn = d.Get("Function") is { } f ? PdfFunction.Create(f) : null;
        // Background fills where a pattern's shading does not reach; sh ignores it.
        RgbColor? background = pattern && d.GetArray("Background") is { } bg ? RgbOf(space, bg.ToNumbers()) : null;
        int type = d.GetInt("ShadingType") ?? 0;
        var c = d.GetArray("Coords")?.ToNumbers() ?? [];
        var domain = d.GetArray("Domain")?.ToNumbers() ?? (type == 1 ? [0, 1, 0, 1] : [0, 1]);
        // Anything other than axial (2) or radial (3) with a function, enough Coords (4 or 6) and
        // a domain pair takes the flat path; a type 1 domain [0 1 0 1] evaluates the function at
        // (0.5, 0.5).
        if (type is not (2 or 3) || fn is null || c.Length < 2 * type || domain.Length < 2)
        {
            // Function-based and mesh shadings: the background, or the function's colour mid-domain.
            var flat = background ?? (fn is null ? null : RgbOf(space, fn.Evaluate([.. domain.Chunk(2).Select(p => p.Average())])));
            if (flat is { } color) _device.FillPath(RectPath(box), Matrix.Identity, FillRule.NonZeroWinding, color, alpha);
            return;
        }
        int x0 = (int)Math.Floor(box.X1), y0 = (int)Math.Floor(box.Y1), w = (int)Math.Ceiling(box.X2) - x0, h = (int)Math.Ceiling(box.Y2) - y0;
        // A determinant that is zero, subnormal, infinite or NaN leaves toDevice without an
        // inverse, so nothing draws.
        if (w <= 0 || h <= 0 || !double.IsNormal(toDevice.A * toDevice.D - toDevice.B * toDevice.C)) return;
        var lut = new RgbColor[256];
        // Samples the function at 256 evenly spaced points of the domain; a parameter s in [0, 1]
        // picks entry round(s × 255).
        for (int i = 0; i < lut.Length; i++) lut[i] = RgbOf(space, fn.Evaluate(domain[0] + i / 255.0 * (domain[1] - domain[0])));
        var extend = d.GetArray("Extend");
        bool e0 = extend?.Get(0) is PdfBool { Value: true }, e1 = extend?.Get(1) is PdfBool { Value: true };
        // Clamps s into [0, 1] when it is in range or extended on that side; otherwise returns
        // NaN, which later means the background or nothing.
        double Fit(double s) => (s >= 0 || e0) && (s <= 1 || e1) ? Math.Clamp(s, 0, 1) : double.NaN;
        double Radial(double u, double v)
        {
            // The point lies on the circle of parameter s where |p - c(s)| = r(s); the largest such s with r(s) >= 0 shows.
            double cx = c[3] - c[0], cy = c[4] - c[1], dr = c[5] - c[2], px = u - c[0], py = v - c[1];
            double a = cx * cx + cy * cy - dr * dr, b = px * cx + py * cy + c[2] * dr, k = px * px + py * py - c[2] * c[2];
            // Expanding |p − c(s)|² = r(s)² gives a·s² − 2b·s + k = 0; when a is near zero the
            // equation is linear, with the single root k / 2b.
            double s1 = k / (2 * b), s2 = s1, disc = b * b - a * k;
            if (Math.Abs(a) > 1e-9)
            {
                if (disc < 0) return double.NaN;
                (s1, s2) = ((b + Math.Sqrt(disc)) / a, (b - Math.Sqrt(disc)) / a);
                if (s2 > s1) (s1, s2) = (s2, s1);
            }
            // The smaller root is tried only when the larger one has a negative radius or falls
            // outside the domain without Extend.
            double t = c[2] + s1 * dr >= 0 ? Fit(s1) : double.NaN;
            return double.IsNaN(t) && c[2] + s2 * dr >= 0 ? Fit(s2) : t;
        }
        var inverse = toDevice.Invert();
        var pixels = new byte[w * h * 4];
        for (int y = 0, p = 0; y < h; y++)
            for (int x = 0; x < w; x++, p += 4)
            {
                var (u, v) = inverse.Transform(x0 + x + 0.5, y0 + y + 0.5);
                // Axial s is the projection onto the axis divided by the axis's squared length:
                // Coords [0 0 100 0] and u = 25 give s = 0.25, which is table entry 64.
                double s = type == 3 ? Radial(u, v)
                    : Fit(((u - c[0]) * (c[2] - c[0]) + (v - c[1]) * (c[3] - c[1])) / ((c[2] - c[0]) * (c[2] - c[0]) + (c[3] - c[1]) * (c[3] - c[1])));
                if ((double.IsNaN(s) ? background : lut[(int)(s * 255 + 0.5)]) is not { } rgb) continue;
                (pixels[p], pixels[p + 1], pixels[p + 2], pixels[p + 3]) = ((byte)Byte(rgb.B), (byte)Byte(rgb.G), (byte)Byte(rgb.R), 255);
            }
        // The matrix maps the unit square onto the box with v = 1 at row y0, the top in device
        // space.
        Blit(new RenderImage(w, h, pixels, premultiplied: true), new Matrix(w, 0, 0, -h, x0, y0 + h), alpha);
    }
}
