using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;
using FillRule = PdfEngine.Core.Graphics.FillRule;
using Matrix = PdfEngine.Core.Graphics.Matrix;
using WpfFillRule = System.Windows.Media.FillRule;
using WpfMatrix = System.Windows.Media.Matrix;

namespace PdfEngine.Windows;

/// <summary>
/// WPF device that records a page as vector drawing commands on a <see cref="DrawingContext"/>, so a printed
/// XPS page keeps paths, glyph outlines and images as vectors. Device pixels are 96-dpi units. Clips and soft
/// masks are pushed on the context; each save level counts its pushes so <see cref="Restore"/> pops them.
/// </summary>
public sealed class XpsVectorDevice : IRenderDevice, IDisposable
{
    private readonly DrawingContext _ctx;
    private readonly Stack<int> _saved = new();
    private int _pushesSinceSave;
    private int _pushes;
    private readonly Dictionary<PdfPath, PathGeometry> _glyphs = new(ReferenceEqualityComparer.Instance);
    private readonly Dictionary<RenderImage, BitmapSource> _bitmaps = new(ReferenceEqualityComparer.Instance);

    public XpsVectorDevice(DrawingContext context) => _ctx = context;

    public int Width { get; private set; }
    public int Height { get; private set; }

    public bool SupportsGlyphRuns => false;

    public void BeginPage(int widthPx, int heightPx, RgbColor? background)
    {
        // Raised to 1 like the raster device, since an offscreen bitmap cannot be empty.
        Width = Math.Max(1, widthPx);
        Height = Math.Max(1, heightPx);
        if (background is { } b)
            _ctx.DrawRectangle(Fill(b, 1), null, new Rect(0, 0, Width, Height));
    }

    public void EndPage()
    {
        // Nothing is left pushed afterwards, so a second call (XpsVectorPrint ends the page again) does nothing.
        while (_pushes > 0) Pop();
        _saved.Clear();
        _pushesSinceSave = 0;
    }

    public void Save()
    {
        _saved.Push(_pushesSinceSave);
        _pushesSinceSave = 0;
    }

    public void Restore()
    {
        for (; _pushesSinceSave > 0; _pushesSinceSave--) Pop();
        _pushesSinceSave = _saved.Count > 0 ? _saved.Pop() : 0;
    }

    public void Clip(PdfPath path, in Matrix ctm, FillRule rule)
        // An empty clip path still clips everything away.
        => PushClip(path.IsEmpty ? Geometry.Empty : Build(path, rule, ctm));

    public void ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style)
    {
        // Widened in user space so the outline scales with the CTM exactly as the stroke would.
        var outline = Build(path, FillRule.NonZeroWinding, null).GetWidenedPathGeometry(MakePen(style, Brushes.Black));
        outline.FillRule = WpfFillRule.Nonzero;
        outline.Transform = Transform(ctm);
        PushClip(Frozen(outline));
    }

    public void PushSoftMask(RenderImage mask)
    {
        // An absolute viewport pins the device-sized mask to the page, whatever the bounds of what it masks.
        _ctx.PushOpacityMask(Frozen(new ImageBrush(Bitmap(mask))
        {
            ViewportUnits = BrushMappingMode.Absolute,
            Viewport = new Rect(0, 0, mask.Width, mask.Height),
        }));
        Pushed();
    }

    public void FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color, float alpha)
    {
        if (!path.IsEmpty) _ctx.DrawGeometry(Fill(color, alpha), null, Build(path, rule, ctm));
    }

    public void StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style, RgbColor color, float alpha)
    {
        if (path.IsEmpty) return;
        // A geometry transform would leave the pen in device units; under a pushed transform the width,
        // dashes and caps scale with user space.
        _ctx.PushTransform(Transform(ctm));
        _ctx.DrawGeometry(null, MakePen(style, Fill(color, alpha)), Build(path, FillRule.NonZeroWinding, null));
        _ctx.Pop();
    }

    public void FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color, float alpha)
    {
        if (glyph.IsEmpty) return;
        if (!_glyphs.TryGetValue(glyph, out var geometry))
            _glyphs[glyph] = geometry = Build(glyph, FillRule.NonZeroWinding, null);
        _ctx.PushTransform(Transform(glyphToDevice));
        _ctx.DrawGeometry(Fill(color, alpha), null, geometry);
        _ctx.Pop();
    }

    public bool DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs, in Matrix textToDevice,
        RgbColor color, float alpha) => false;

    public void FillTiled(PdfPath path, in Matrix ctm, FillRule rule, RenderImage tile, in Matrix tileToDevice,
        float alpha)
    {
        if (path.IsEmpty) return;
        // The viewport is one tile in tile pixels; the brush transform carries it into device space, where
        // the transformed path is filled (the context itself stays untransformed).
        var brush = Frozen(new ImageBrush(Bitmap(tile))
        {
            TileMode = TileMode.Tile,
            ViewportUnits = BrushMappingMode.Absolute,
            Viewport = new Rect(0, 0, tile.Width, tile.Height),
            Transform = Transform(tileToDevice),
            Opacity = Math.Clamp(alpha, 0f, 1f),
        });
        _ctx.DrawGeometry(brush, null, Build(path, rule, ctm));
    }

    public void DrawImage(RenderImage image, in Matrix ctm, float alpha)
    {
        // WPF puts the first row at y = 0 of the unit square, PDF image space at y = 1: flip, then the CTM.
        _ctx.PushTransform(Transform(new Matrix(1, 0, 0, -1, 0, 1).Multiply(ctm)));
        bool fade = alpha < 1;
        if (fade) _ctx.PushOpacity(Math.Max(alpha, 0f));
        _ctx.DrawImage(Bitmap(image), new Rect(0, 0, 1, 1));
        if (fade) _ctx.Pop();
        _ctx.Pop();
    }

    /// <summary>Draws the image with normal blending: the backdrop is print output this device cannot read
    /// back, and WPF drawing has no blend modes.</summary>
    public void CompositeImage(RenderImage image, in Matrix ctm, BlendMode mode, float alpha)
        => DrawImage(image, ctm, alpha);

    public IOffscreenDevice CreateOffscreen(int widthPx, int heightPx) => new Offscreen(widthPx, heightPx);

    public void Dispose() => EndPage();

    private void PushClip(Geometry clip)
    {
        _ctx.PushClip(clip);
        Pushed();
    }

    private void Pushed()
    {
        _pushes++;
        _pushesSinceSave++;
    }

    private void Pop()
    {
        _ctx.Pop();
        _pushes--;
    }

    private BitmapSource Bitmap(RenderImage image)
    {
        // One bitmap per image instance, so a repeated image is one resource in the XPS package.
        if (!_bitmaps.TryGetValue(image, out var bitmap))
            _bitmaps[image] = bitmap = Frozen(BitmapSource.Create(image.Width, image.Height, 96, 96,
                PixelFormats.Pbgra32, null, image.Pixels, image.Width * 4));
        return bitmap;
    }

    private static T Frozen<T>(T freezable) where T : Freezable
    {
        freezable.Freeze();
        return freezable;
    }

    private static MatrixTransform Transform(in Matrix m)
        => Frozen(new MatrixTransform(new WpfMatrix(m.A, m.B, m.C, m.D, m.E, m.F)));

    // RgbColor is sRGB, so byte channels (not scRGB, which is linear) carry it unchanged.
    private static SolidColorBrush Fill(RgbColor c, float alpha)
        => Frozen(new SolidColorBrush(Color.FromArgb(ToByte(alpha), ToByte(c.R), ToByte(c.G), ToByte(c.B))));

    private static byte ToByte(float v) => (byte)Math.Round(RgbColor.Clamp01(v) * 255);

    private static Pen MakePen(StrokeStyle style, Brush brush)
    {
        // WPF needs a positive width; dashes are in multiples of it, like Direct2D's.
        double width = Math.Max(style.LineWidth, 0.000001);
        var cap = style.Cap switch { LineCap.Round => PenLineCap.Round, LineCap.Square => PenLineCap.Square, _ => PenLineCap.Flat };
        var pen = new Pen(brush, width)
        {
            StartLineCap = cap, EndLineCap = cap, DashCap = cap,
            LineJoin = style.Join switch { LineJoin.Round => PenLineJoin.Round, LineJoin.Bevel => PenLineJoin.Bevel, _ => PenLineJoin.Miter },
            MiterLimit = Math.Max(1.0, style.MiterLimit),
        };
        if (!style.IsSolid)
        {
            var pattern = style.DashArray;
            // An odd array repeats once so every dash has its gap.
            int n = pattern.Length % 2 == 1 ? pattern.Length * 2 : pattern.Length;
            pen.DashStyle = new DashStyle(
                Enumerable.Range(0, n).Select(i => Math.Max(0.0, pattern[i % pattern.Length]) / width),
                style.DashPhase / width);
        }
        return Frozen(pen);
    }

    private static PathGeometry Build(PdfPath path, FillRule rule, Matrix? ctm)
    {
        var geometry = new PathGeometry { FillRule = rule == FillRule.EvenOdd ? WpfFillRule.EvenOdd : WpfFillRule.Nonzero };
        if (ctm is { } m) geometry.Transform = Transform(m);
        var data = path.Data;
        PathFigure? figure = null;
        int d = 0;
        foreach (var command in path.Commands)
        {
            // A segment without a current point starts its figure at its own first point, as in Direct2DDevice.
            if (command is PathCommand.LineTo or PathCommand.CurveTo && figure is null)
                figure = Begin(geometry, Pt(data, d));
            switch (command)
            {
                case PathCommand.MoveTo: figure = Begin(geometry, Pt(data, d)); d += 2; break;
                case PathCommand.LineTo: figure!.Segments.Add(new LineSegment(Pt(data, d), true)); d += 2; break;
                case PathCommand.CurveTo:
                    figure!.Segments.Add(new BezierSegment(Pt(data, d), Pt(data, d + 2), Pt(data, d + 4), true));
                    d += 6;
                    break;
                case PathCommand.Close:
                    if (figure is not null) figure.IsClosed = true;
                    figure = null;
                    break;
            }
        }
        return Frozen(geometry);
    }

    private static PathFigure Begin(PathGeometry geometry, Point start)
    {
        var figure = new PathFigure { StartPoint = start };
        geometry.Figures.Add(figure);
        return figure;
    }

    // NaN would poison the geometry, so it maps to 0; the clamp keeps coordinates finite, as in Direct2DDevice.
    private static Point Pt(IReadOnlyList<double> data, int i) => new(Coord(data[i]), Coord(data[i + 1]));

    private static double Coord(double v) => double.IsNaN(v) ? 0 : Math.Clamp(v, -1e7, 1e7);

    /// <summary>A raster device for groups, masks and pattern cells: vector drawing on a visual, turned into
    /// pixels by <see cref="ToImage"/>.</summary>
    private sealed class Offscreen : IOffscreenDevice
    {
        private readonly DrawingVisual _visual = new();
        private readonly DrawingContext _ctx;
        private readonly XpsVectorDevice _device;
        private bool _closed;

        public Offscreen(int widthPx, int heightPx)
        {
            _ctx = _visual.RenderOpen();
            _device = new XpsVectorDevice(_ctx);
            _device.BeginPage(widthPx, heightPx, null);
        }

        public RenderImage ToImage()
        {
            Dispose();
            var bitmap = new RenderTargetBitmap(Width, Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(_visual);
            var pixels = new byte[Width * Height * 4];
            bitmap.CopyPixels(pixels, Width * 4, 0);
            return new RenderImage(Width, Height, pixels, premultiplied: true);
        }

        public void Dispose()
        {
            // The visual holds the drawing only once its context is closed, which may happen only once.
            if (_closed) return;
            _device.EndPage();
            _ctx.Close();
            _closed = true;
        }

        public int Width => _device.Width;
        public int Height => _device.Height;
        public bool SupportsGlyphRuns => false;
        public void BeginPage(int widthPx, int heightPx, RgbColor? background) => _device.BeginPage(widthPx, heightPx, background);
        public void EndPage() => _device.EndPage();
        public void Save() => _device.Save();
        public void Restore() => _device.Restore();
        public void Clip(PdfPath path, in Matrix ctm, FillRule rule) => _device.Clip(path, ctm, rule);
        public void ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style) => _device.ClipToStroke(path, ctm, style);
        public void PushSoftMask(RenderImage mask) => _device.PushSoftMask(mask);
        public void FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color, float alpha) => _device.FillPath(path, ctm, rule, color, alpha);
        public void StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style, RgbColor color, float alpha) => _device.StrokePath(path, ctm, style, color, alpha);
        public void FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color, float alpha) => _device.FillGlyph(glyph, glyphToDevice, color, alpha);
        public bool DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs, in Matrix textToDevice, RgbColor color, float alpha) => false;
        public void FillTiled(PdfPath path, in Matrix ctm, FillRule rule, RenderImage tile, in Matrix tileToDevice, float alpha) => _device.FillTiled(path, ctm, rule, tile, tileToDevice, alpha);
        public void DrawImage(RenderImage image, in Matrix ctm, float alpha) => _device.DrawImage(image, ctm, alpha);
        public void CompositeImage(RenderImage image, in Matrix ctm, BlendMode mode, float alpha) => _device.CompositeImage(image, ctm, mode, alpha);
        public IOffscreenDevice CreateOffscreen(int widthPx, int heightPx) => _device.CreateOffscreen(widthPx, heightPx);
    }
}
