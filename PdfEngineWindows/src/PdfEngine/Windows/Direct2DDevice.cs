/*
 * Renders one page at a time into a 32-bit premultiplied BGRA WIC bitmap through a Direct2D render
 * target, then reads or encodes the pixels. BeginPage creates the bitmap, target and shared solid
 * brush and opens a drawing session; draw and clip calls go to that target until EndPage or
 * ToImage closes it, after which GetPixels and SaveImage may read the bitmap. Clips become
 * Direct2D layers tracked in _layers, and Save/Restore record how many were pushed so Restore can
 * pop just those. CompositeImage leaves and re-enters the session through Suspend and Resume to
 * read committed backdrop pixels. Offscreen devices reuse this device's factories without owning
 * them.
 */
using System.IO;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.Graphics.Imaging;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;

namespace PdfEngine.Windows;

/// <summary>
/// Direct2D device that renders a page into an in-memory WIC bitmap. Clipping is done
/// with Direct2D layers: geometric masks for path and stroke clips and opacity-brush
/// masks for soft masks.
/// </summary>
public sealed partial class Direct2DDevice : IOffscreenDevice, IRenderDevice, IDisposable
{
    /// <summary>
    /// Single-threaded Direct2D factory; path geometries and stroke styles come from it, so they
    /// stay valid across pages and target changes, unlike bitmaps created on _rt.
    /// </summary>
    private readonly ID2D1Factory _factory;
    private readonly IWICImagingFactory _wic;
    /// <summary>
    /// True only for the public constructor; Dispose releases the two factories only then, so an
    /// offscreen device must not outlive the device that created it.
    /// </summary>
    private readonly bool _ownsFactories;

    private IWICBitmap? _bitmap;
    private ID2D1RenderTarget? _rt;
    private ID2D1SolidColorBrush? _brush;
    /// <summary>
    /// Layers pushed since the latest Save (or since BeginPage); Restore pops exactly this many.
    /// </summary>
    private int _layersSinceSave;
    /// <summary>
    /// True between BeginDraw and EndDraw on _rt; GetPixels and SaveImage refuse to run while it is
    /// set.
    /// </summary>
    private bool _drawing;
    /// <summary>
    /// Set when BeginPage gets no background, so the page is cleared to fully transparent;
    /// SaveImage keeps alpha for PNG only in that case.
    /// </summary>
    private bool _transparent;
    /// <summary>
    /// Each Save pushes the enclosing scope's layer count here; Restore pops it back into
    /// _layersSinceSave.
    /// </summary>
    private readonly System.Collections.Generic.Stack<int> _savedLayerCounts = new();
    /// <summary>
    /// Every live layer in push order, bottom first; it lets Suspend and Resume pop and re-push the
    /// whole stack and lets EndPage unwind it.
    /// </summary>
    private readonly List<LayerEntry> _layers = new();
    /// <summary>
    /// Keyed by path reference rather than content, so equal but distinct PdfPath instances each
    /// get their own geometry.
    /// </summary>
    private readonly Dictionary<PdfPath, ID2D1PathGeometry> _glyphGeometries =
        new(ReferenceEqualityComparer.Instance);
    /// <summary>
    /// Bitmaps created on _rt; EndPage empties this cache, and the target they were made on is
    /// replaced on the next BeginPage.
    /// </summary>
    private readonly Dictionary<RenderImage, ID2D1Bitmap> _bitmapCache =
        new(ReferenceEqualityComparer.Instance);

    /// <summary>Creates the device and its underlying Direct2D and WIC factories.</summary>
    public Direct2DDevice()
    {
        Guid factoryIid = typeof(ID2D1Factory).GUID;
        // A single-threaded factory performs no locking, so this device and its offscreen children
        // must be used from one thread at a time.
        PInvoke.D2D1CreateFactory(
            D2D1_FACTORY_TYPE.D2D1_FACTORY_TYPE_SINGLE_THREADED, in factoryIid,
            null, out object factory).ThrowOnFailure();
        _factory = (ID2D1Factory)factory;

        Guid wicClsid = PInvoke.CLSID_WICImagingFactory;
        Guid wicIid = typeof(IWICImagingFactory).GUID;
        // CoCreateInstance fails, and ThrowOnFailure throws, when COM has not been initialized on
        // the calling thread.
        PInvoke.CoCreateInstance(in wicClsid, null, CLSCTX.CLSCTX_INPROC_SERVER, in wicIid,
            out object wic).ThrowOnFailure();
        _wic = (IWICImagingFactory)wic;
        _ownsFactories = true;
    }

    /// <summary>
    /// Used by CreateOffscreen and CompositeImage to share the parent's factories; _ownsFactories
    /// stays false so Dispose leaves them to the parent.
    /// </summary>
    private Direct2DDevice(ID2D1Factory factory, IWICImagingFactory wic)
    {
        _factory = factory;
        _wic = wic;
        _ownsFactories = false;
    }

    public int Width { get; private set; }
    public int Height { get; private set; }

    /// <summary>Primitives handed to Direct2D since <see cref="BeginPage"/>.</summary>
    public int PrimitiveCount { get; private set; }

    /// <summary>
    /// Starts a new page: any open session is ended, the previous bitmap, target, brush and layers
    /// are released, and a new bitmap of at least 1x1 is created, so a 0x300 request yields 1x300.
    /// </summary>
    public unsafe void BeginPage(int widthPx, int heightPx, RgbColor? background)
    {
        if (_drawing) EndPage();
        ReleaseBitmap();

        Width = Math.Max(1, widthPx);
        Height = Math.Max(1, heightPx);
        PrimitiveCount = 0;
        _transparent = background is null;

        // This WIC format matches the B8G8R8A8 premultiplied format in the render target
        // properties below, so the target can draw straight into the bitmap.
        Guid pixelFormat = PInvoke.GUID_WICPixelFormat32bppPBGRA;
        _wic.CreateBitmap((uint)Width, (uint)Height, &pixelFormat,
            WICBitmapCreateCacheOption.WICBitmapCacheOnDemand, out var bitmap);
        _bitmap = bitmap;

        var props = new D2D1_RENDER_TARGET_PROPERTIES
        {
            type = D2D1_RENDER_TARGET_TYPE.D2D1_RENDER_TARGET_TYPE_DEFAULT,
            pixelFormat = new D2D1_PIXEL_FORMAT
            {
                format = DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM,
                alphaMode = D2D1_ALPHA_MODE.D2D1_ALPHA_MODE_PREMULTIPLIED,
            },
            dpiX = 96f, dpiY = 96f,
            usage = D2D1_RENDER_TARGET_USAGE.D2D1_RENDER_TARGET_USAGE_NONE,
            minLevel = D2D1_FEATURE_LEVEL.D2D1_FEATURE_LEVEL_DEFAULT,
        };
        // A fixed 96 DPI makes one Direct2D unit one bitmap pixel, so device-space coordinates are
        // pixel coordinates.
        _factory.CreateWicBitmapRenderTarget(_bitmap, &props, out var rt);
        _rt = rt;

        var black = new D2D1_COLOR_F { r = 0, g = 0, b = 0, a = 1 };
        // This one brush is recolored by Brush() for every solid fill and stroke.
        _rt.CreateSolidColorBrush(&black, null, out var brush);
        _brush = brush;
        _rt.SetAntialiasMode(D2D1_ANTIALIAS_MODE.D2D1_ANTIALIAS_MODE_PER_PRIMITIVE);

        _rt.BeginDraw();
        _drawing = true;
        // A missing background clears to transparent black with all channels 0; a given background
        // makes the page opaque.
        var clear = background is { } b
            ? new D2D1_COLOR_F { r = b.R, g = b.G, b = b.B, a = 1f }
            : new D2D1_COLOR_F { r = 0, g = 0, b = 0, a = 0 };
        _rt.Clear(&clear);
        // Clip nesting restarts per page; the previous page's layers were already released by
        // ReleaseBitmap.
        _savedLayerCounts.Clear();
        _layersSinceSave = 0;
    }

    /// <summary>
    /// Pops every remaining layer, closes the session and drops the bitmap cache; the EndDraw
    /// result is checked only after all state is reset, so a failed EndDraw still leaves the device
    /// out of the drawing state.
    /// </summary>
    public unsafe void EndPage()
    {
        // Calling twice, or before BeginPage, does nothing.
        if (!_drawing || _rt is null) return;
        while (_layers.Count > 0) PopOneLayer();
        _savedLayerCounts.Clear();
        _layersSinceSave = 0;
        var hr = _rt.EndDraw(null, null);
        _drawing = false;
        ReleaseBitmapCache();
        hr.ThrowOnFailure();
    }

    /// <summary>
    /// The offscreen device begins a transparent page at once, so it is ready for drawing;
    /// disposing it leaves the shared factories alone.
    /// </summary>
    public IOffscreenDevice CreateOffscreen(int widthPx, int heightPx)
    {
        var device = new Direct2DDevice(_factory, _wic);
        device.BeginPage(widthPx, heightPx, null);
        return device;
    }

    /// <summary>
    /// Closes the page first, so further drawing needs a new BeginPage; the returned bytes are the
    /// premultiplied BGRA that GetPixels reads.
    /// </summary>
    public RenderImage ToImage()
    {
        EndPage();
        return new RenderImage(Width, Height, GetPixels(), premultiplied: true);
    }

    // --- Layers and clipping ---------------------------------------------------

    public void Save()
    {
        // Example: Save, Clip, Clip, Save, Clip leaves 0 then 2 on the stack and a count of 1; the
        // first Restore pops one layer and reloads 2, the second pops two and reloads 0.
        _savedLayerCounts.Push(_layersSinceSave);
        _layersSinceSave = 0;
    }

    public void Restore()
    {
        for (int i = 0; i < _layersSinceSave; i++) PopOneLayer();
        // An unmatched Restore pops the layers since page start and resets the count to 0 instead
        // of throwing.
        _layersSinceSave = _savedLayerCounts.Count > 0 ? _savedLayerCounts.Pop() : 0;
    }

    public void Clip(PdfPath path, in Matrix ctm, FillRule rule)
    {
        // An empty path still pushes a layer, a zero-area rectangle that masks everything out, so
        // the count Restore pops stays in step with the clip calls.
        if (path.IsEmpty)
        {
            path = new PdfPath();
            path.Rect(0, 0, 0, 0);
        }

        var geometry = BuildGeometry(path, rule);
        // The geometry is handed to the layer entry and released when the layer is popped.
        PushGeometryLayer(geometry, ToD2D(in ctm));
    }

    /// <summary>
    /// Clips to the outline the path would cover when stroked with
    /// <paramref name="style"/>. The widened geometry is produced in device space, so
    /// the layer's mask transform is the identity.
    /// </summary>
    public unsafe void ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style)
    {
        RequireTarget();
        var source = BuildGeometry(path, FillRule.NonZeroWinding);
        ID2D1StrokeStyle? strokeStyle = null;
        try
        {
            strokeStyle = CreateStrokeStyle(style, out float width);
            _factory.CreatePathGeometry(out ID2D1PathGeometry widened);
            widened.Open(out ID2D1GeometrySink sink);
            var matrix = ToD2D(in ctm);
            // Widening with the ctm yields the outline in device pixels, flattened to a 0.25-pixel
            // tolerance, which is why the layer gets the identity mask transform.
            source.Widen(width, strokeStyle, &matrix, 0.25f, sink);
            sink.Close();
            // The sink is closed before the widened geometry is used; the widened geometry then
            // belongs to the layer entry, while source and stroke style are released in finally.
            Marshal.FinalReleaseComObject(sink);
            PushGeometryLayer(widened, ToD2D(Matrix.Identity));
        }
        finally
        {
            Marshal.FinalReleaseComObject(source);
            if (strokeStyle is not null) Marshal.FinalReleaseComObject(strokeStyle);
        }
    }

    /// <summary>Clips to the non-transparent pixels of a device-space RGBA image
    /// (premultiplied; alpha channel used).</summary>
    public unsafe void PushSoftMask(RenderImage mask)
    {
        // The mask is uploaded at its own pixel size and used as an opacity brush under the
        // identity transform, so mask pixel (x, y) gates device pixel (x, y); clamp extension
        // repeats edge pixels beyond the mask bounds.
        var rt = RequireTarget();
        var maskBitmap = CreateBitmap(mask);
        var brushProps = new D2D1_BITMAP_BRUSH_PROPERTIES
        {
            extendModeX = D2D1_EXTEND_MODE.D2D1_EXTEND_MODE_CLAMP,
            extendModeY = D2D1_EXTEND_MODE.D2D1_EXTEND_MODE_CLAMP,
            interpolationMode = D2D1_BITMAP_INTERPOLATION_MODE.D2D1_BITMAP_INTERPOLATION_MODE_LINEAR,
        };
        rt.CreateBitmapBrush(maskBitmap, &brushProps, null, out var maskBrush);

        // The layer entry owns both bitmap and brush; ReleaseLayer frees them when the layer is
        // popped.
        PushLayer(new LayerEntry { MaskBitmap = maskBitmap, MaskBrush = maskBrush });
    }

    private void PushGeometryLayer(ID2D1Geometry geometry, D2D_MATRIX_3X2_F maskTransform)
        => PushLayer(new LayerEntry { Geometry = geometry, MaskTransform = maskTransform });

    /// <summary>
    /// Creates a Direct2D layer for the entry, pushes it with unbounded content bounds so only the
    /// mask limits drawing, and records it in _layers and in the current Save scope's count.
    /// </summary>
    private unsafe void PushLayer(LayerEntry entry)
    {
        var rt = RequireTarget();
        rt.CreateLayer(null, out var layer);
        entry.Layer = layer;

        // The mask transform is captured while the transform is the device transform.
        var identity = ToD2D(Matrix.Identity);
        // Direct2D combines the layer mask with the world transform in effect at push time;
        // identity leaves the mask transform alone to map into device pixels, whatever the last
        // draw call set.
        rt.SetTransform(&identity);

        var parameters = new D2D1_LAYER_PARAMETERS
        {
            contentBounds = new D2D_RECT_F
            {
                left = float.NegativeInfinity, top = float.NegativeInfinity,
                right = float.PositiveInfinity, bottom = float.PositiveInfinity,
            },
            geometricMask = entry.Geometry,
            maskAntialiasMode = D2D1_ANTIALIAS_MODE.D2D1_ANTIALIAS_MODE_PER_PRIMITIVE,
            maskTransform = entry.Geometry is null ? identity : entry.MaskTransform,
            opacity = 1f,
            opacityBrush = entry.MaskBrush,
            layerOptions = D2D1_LAYER_OPTIONS.D2D1_LAYER_OPTIONS_NONE,
        };
        rt.PushLayer(in parameters, layer);
        _layers.Add(entry);
        _layersSinceSave++;
    }

    /// <summary>
    /// Direct2D pops layers last-in first-out, so the entry freed here is always the last one in
    /// _layers.
    /// </summary>
    private void PopOneLayer()
    {
        if (_layers.Count == 0 || _rt is null) return;
        _rt.PopLayer();
        var entry = _layers[^1];
        _layers.RemoveAt(_layers.Count - 1);
        ReleaseLayer(entry);
    }

    /// <summary>
    /// Geometry, MaskBrush and MaskBitmap are each present only for the kind of clip that made
    /// them, hence the null checks.
    /// </summary>
    private static void ReleaseLayer(LayerEntry entry)
    {
        Marshal.FinalReleaseComObject(entry.Layer);
        if (entry.Geometry is not null) Marshal.FinalReleaseComObject(entry.Geometry);
        if (entry.MaskBrush is not null) Marshal.FinalReleaseComObject(entry.MaskBrush);
        if (entry.MaskBitmap is not null) Marshal.FinalReleaseComObject(entry.MaskBitmap);
    }

    /// <summary>
    /// Pops every layer and ends the current drawing session so the bitmap's pixels can
    /// be read. The layer objects are kept; <see cref="Resume"/> pushes them again.
    /// </summary>
    private unsafe void Suspend()
    {
        var rt = RequireTarget();
        // Pops as many Direct2D layers as _layers holds but leaves the list and _layersSinceSave
        // untouched, so Resume can rebuild the same stack.
        for (int i = _layers.Count - 1; i >= 0; i--) rt.PopLayer();
        // EndDraw flushes pending drawing into the WIC bitmap, which ReadRegion needs in order to
        // see committed pixels.
        rt.EndDraw(null, null).ThrowOnFailure();
        _drawing = false;
    }

    /// <summary>
    /// Reopens drawing and pushes the retained layers again in their original order, bottom first,
    /// so clipping after a read-back matches clipping before it.
    /// </summary>
    private unsafe void Resume()
    {
        var rt = RequireTarget();
        rt.BeginDraw();
        _drawing = true;

        // Mask transforms are defined in device space, which is identity here.
        var identity = ToD2D(Matrix.Identity);
        foreach (var entry in _layers)
        {
            rt.SetTransform(&identity);
            var parameters = new D2D1_LAYER_PARAMETERS
            {
                contentBounds = new D2D_RECT_F
                {
                    left = float.NegativeInfinity, top = float.NegativeInfinity,
                    right = float.PositiveInfinity, bottom = float.PositiveInfinity,
                },
                geometricMask = entry.Geometry,
                maskAntialiasMode = D2D1_ANTIALIAS_MODE.D2D1_ANTIALIAS_MODE_PER_PRIMITIVE,
                maskTransform = entry.Geometry is null ? identity : entry.MaskTransform,
                opacity = 1f,
                opacityBrush = entry.MaskBrush,
                layerOptions = D2D1_LAYER_OPTIONS.D2D1_LAYER_OPTIONS_NONE,
            };
            rt.PushLayer(in parameters, entry.Layer);
        }
    }

    // --- Drawing ---------------------------------------------------------------

    public unsafe void FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color,
        float alpha)
    {
        // Empty paths draw nothing and are not counted.
        if (path.IsEmpty) return;
        var rt = RequireTarget();
        // The geometry stays in user space and the ctm becomes the world transform, so Direct2D
        // maps it to device pixels; it is released after the single fill.
        var geometry = BuildGeometry(path, rule);
        try
        {
            var matrix = ToD2D(in ctm);
            rt.SetTransform(&matrix);
            rt.FillGeometry(geometry, Brush(color, alpha), null);
            PrimitiveCount++;
        }
        finally
        {
            Marshal.FinalReleaseComObject(geometry);
        }
    }

    /// <summary>Fills a glyph outline. Geometries are cached by <see cref="PdfPath"/>
    /// reference, so a recurring glyph instance is built once, and are built with the
    /// non-zero rule.</summary>
    public unsafe void FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color,
        float alpha)
    {
        if (glyph.IsEmpty) return;
        var rt = RequireTarget();
        // A cached geometry is reused with whatever transform each call brings, so one outline
        // serves every size and position of that glyph.
        if (!_glyphGeometries.TryGetValue(glyph, out var geometry))
        {
            // Crude bound on cache footprint: a document's working set of distinct
            // glyphs is small, so a clear-on-spill policy rarely rebuilds.
            if (_glyphGeometries.Count >= 4096) ReleaseGlyphGeometries();
            geometry = BuildGeometry(glyph, FillRule.NonZeroWinding);
            _glyphGeometries[glyph] = geometry;
        }
        var matrix = ToD2D(in glyphToDevice);
        rt.SetTransform(&matrix);
        rt.FillGeometry(geometry, Brush(color, alpha), null);
        PrimitiveCount++;
    }

    /// <summary>Enables drawing text as glyph runs on this device type. Off by
    /// default.</summary>
    public static bool UseDirectWriteText { get; set; }

    /// <summary>
    /// Reads the static switch, so changing UseDirectWriteText affects every instance at once.
    /// </summary>
    public bool SupportsGlyphRuns => UseDirectWriteText;

    /// <summary>
    /// Factory-made geometries do not depend on the render target, so this runs only on spill and
    /// in Dispose, not per page.
    /// </summary>
    private void ReleaseGlyphGeometries()
    {
        foreach (var geometry in _glyphGeometries.Values)
            Marshal.FinalReleaseComObject(geometry);
        _glyphGeometries.Clear();
    }

    public unsafe void StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style,
        RgbColor color, float alpha)
    {
        if (path.IsEmpty) return;
        var rt = RequireTarget();
        // Strokes always use the non-zero rule, since the fill mode does not change a stroked
        // outline.
        var geometry = BuildGeometry(path, FillRule.NonZeroWinding);
        ID2D1StrokeStyle? strokeStyle = null;
        try
        {
            strokeStyle = CreateStrokeStyle(style, out float width);
            var matrix = ToD2D(in ctm);
            rt.SetTransform(&matrix);
            // Width is in user units and scaled by the world transform, so a 2-unit line under a
            // 3x ctm is 6 pixels wide.
            rt.DrawGeometry(geometry, Brush(color, alpha), width, strokeStyle);
            PrimitiveCount++;
        }
        finally
        {
            Marshal.FinalReleaseComObject(geometry);
            if (strokeStyle is not null) Marshal.FinalReleaseComObject(strokeStyle);
        }
    }

    /// <summary>
    /// Builds a Direct2D stroke style from the PDF style and returns the clamped width through
    /// width; the caller releases the result. One cap style serves starts, ends and dash ends, and
    /// miter limits below 1 become 1.
    /// </summary>
    private unsafe ID2D1StrokeStyle CreateStrokeStyle(StrokeStyle style, out float width)
    {
        // Direct2D needs a positive stroke width; a zero width becomes a tiny one.
        width = (float)Math.Max(style.LineWidth, 0.000001);
        var props = new D2D1_STROKE_STYLE_PROPERTIES
        {
            startCap = ToD2D(style.Cap),
            endCap = ToD2D(style.Cap),
            dashCap = ToD2D(style.Cap),
            lineJoin = style.Join switch
            {
                LineJoin.Round => D2D1_LINE_JOIN.D2D1_LINE_JOIN_ROUND,
                LineJoin.Bevel => D2D1_LINE_JOIN.D2D1_LINE_JOIN_BEVEL,
                _ => D2D1_LINE_JOIN.D2D1_LINE_JOIN_MITER_OR_BEVEL,
            },
            miterLimit = (float)Math.Max(1.0, style.MiterLimit),
            dashStyle = D2D1_DASH_STYLE.D2D1_DASH_STYLE_SOLID,
            dashOffset = 0,
        };
        ID2D1StrokeStyle result;
        if (!style.IsSolid)
        {
            // Direct2D measures dashes in multiples of the line width, so the
            // user-space lengths are divided by it.
            var pattern = style.DashArray;
            int n = pattern.Length;
            // Example: [3] becomes [3, 3] and [2, 1, 3] becomes [2, 1, 3, 2, 1, 3], read through i
            // modulo the original length.
            if (n % 2 == 1) n *= 2; // Odd arrays repeat once to define on and off pairs.
            // Up to 32 entries live on the stack; longer patterns use a heap array.
            Span<float> dashes = n <= 32 ? stackalloc float[n]
                : new float[n];
            for (int i = 0; i < n; i++)
                dashes[i] = (float)(Math.Max(0.0, pattern[i % pattern.Length]) / width);
            props.dashStyle = D2D1_DASH_STYLE.D2D1_DASH_STYLE_CUSTOM;
            // The phase is scaled the same way, so a phase of 1 at width 2 is 0.5 widths.
            props.dashOffset = (float)(style.DashPhase / width);
            fixed (float* p = dashes)
                _factory.CreateStrokeStyle(&props, p, (uint)n, out result);
        }
        else
        {
            _factory.CreateStrokeStyle(&props, null, 0, out result);
        }
        return result;
    }

    /// <summary>
    /// Fills the path with a repeating tile: the path is moved to device space in managed code and
    /// filled under the identity transform, so tileToDevice alone positions the tile and is not
    /// combined with the ctm.
    /// </summary>
    public unsafe void FillTiled(PdfPath path, in Matrix ctm, FillRule rule,
        RenderImage tile, in Matrix tileToDevice, float alpha)
    {
        if (path.IsEmpty) return;
        var rt = RequireTarget();
        var devicePath = path.Transform(in ctm);
        var geometry = BuildGeometry(devicePath, rule);
        ID2D1BitmapBrush? brush = null;
        try
        {
            // The tile bitmap comes from the per-page cache, so repeated fills with the same
            // RenderImage instance upload it once; the brush is made per call.
            var bitmap = GetCachedBitmap(tile);
            var brushProps = new D2D1_BITMAP_BRUSH_PROPERTIES
            {
                extendModeX = D2D1_EXTEND_MODE.D2D1_EXTEND_MODE_WRAP,
                extendModeY = D2D1_EXTEND_MODE.D2D1_EXTEND_MODE_WRAP,
                interpolationMode = D2D1_BITMAP_INTERPOLATION_MODE.D2D1_BITMAP_INTERPOLATION_MODE_LINEAR,
            };
            var props = new D2D1_BRUSH_PROPERTIES
            {
                opacity = Math.Clamp(alpha, 0f, 1f),
                transform = ToD2D(in tileToDevice),
            };
            rt.CreateBitmapBrush(bitmap, &brushProps, &props, out brush);
            var identity = ToD2D(Matrix.Identity);
            rt.SetTransform(&identity);
            rt.FillGeometry(geometry, brush, null);
            PrimitiveCount++;
        }
        finally
        {
            Marshal.FinalReleaseComObject(geometry);
            if (brush is not null) Marshal.FinalReleaseComObject(brush);
        }
    }

    /// <summary>
    /// Uploads the image on each call, unlike FillTiled's cache, and draws its full pixel rectangle
    /// through a matrix that first scales pixels to the unit square, flipped, then applies the ctm.
    /// </summary>
    public unsafe void DrawImage(RenderImage image, in Matrix ctm, float alpha)
    {
        var rt = RequireTarget();
        ID2D1Bitmap? bitmap = null;
        try
        {
            bitmap = CreateBitmap(image);

            // Map the image's pixel grid onto the unit square (flipped vertically) and
            // then through the placement matrix.
            var unit = new Matrix(1.0 / image.Width, 0, 0, -1.0 / image.Height,
                0, 1);
            Matrix placement = unit.Multiply(in ctm);
            var matrix = ToD2D(in placement);
            rt.SetTransform(&matrix);

            // Direct2D draws a bitmap's full pixel extent; width/height 1 would stretch
            // the image over the unit square.
            var dest = new D2D_RECT_F
            {
                left = 0, top = 0, right = image.Width, bottom = image.Height,
            };

            // An image that does not ask for interpolation is drawn nearest-neighbour
            // when it is magnified; everything else is sampled linearly.
            double scaleX = ctm.XScale / image.Width;
            double scaleY = ctm.YScale / image.Height;
            bool magnified = scaleX > 1.0 || scaleY > 1.0;
            var interpolation = !image.Interpolate && magnified
                ? D2D1_BITMAP_INTERPOLATION_MODE.D2D1_BITMAP_INTERPOLATION_MODE_NEAREST_NEIGHBOR
                : D2D1_BITMAP_INTERPOLATION_MODE.D2D1_BITMAP_INTERPOLATION_MODE_LINEAR;

            rt.DrawBitmap(bitmap, &dest, Math.Clamp(alpha, 0f, 1f), interpolation, null);
            PrimitiveCount++;
        }
        finally
        {
            if (bitmap is not null) Marshal.FinalReleaseComObject(bitmap);
        }
    }

    public unsafe void CompositeImage(RenderImage image, in Matrix ctm,
        BlendMode mode, float alpha)
    {
        // Normal mode needs no backdrop access, so it is a plain draw.
        if (mode == BlendMode.Normal)
        {
            DrawImage(image, ctm, alpha);
            return;
        }

        // Non-Normal image blend modes composite over the backdrop rather than onto a
        // transparent layer. That cannot be expressed as a plain Direct2D blend, so:
        // read back the bounding region, composite in managed code, and draw the
        // result back with source-over, less the share of the backdrop that source-over adds.
        var rt = RequireTarget();
        // The image's unit square is mapped to device space and limited to the page; nothing is
        // drawn when it falls entirely outside.
        PdfRect box = ctm.TransformRect(new PdfRect(0, 0, 1, 1))
            .Intersect(new PdfRect(0, 0, Width, Height));
        if (box.IsEmpty) return;

        // Edges round outward to whole pixels: a box from x 10.3 to 20.6 gives x0 10 and x1 21, so
        // w is 11.
        int x0 = (int)Math.Floor(box.X1);
        int y0 = (int)Math.Floor(box.Y1);
        int x1 = (int)Math.Ceiling(box.X2);
        int y1 = (int)Math.Ceiling(box.Y2);
        int w = Math.Max(1, x1 - x0);
        int h = Math.Max(1, y1 - y0);

        // The image placed over a transparent region reproduces its exact coverage and
        // color (a drawn image carries alpha), rasterized by this device itself.
        byte[] fresh;
        // A private offscreen device shares the factories; translating by (-x0, -y0) puts the
        // region's corner at its origin, and opacity 1 leaves alpha for the compositor to apply.
        using (var offscreen = new Direct2DDevice(_factory, _wic))
        {
            offscreen.BeginPage(w, h, null);
            offscreen.DrawImage(image, ctm.Multiply(Matrix.Translation(-x0, -y0)), 1f);
            fresh = offscreen.ToImage().Pixels;
        }

        // The read-back needs the backdrop's committed pixels, so leave the drawing
        // session and reopen it afterwards; the clip layers are pushed again on resume.
        Suspend();
        // Rows come back tightly packed, w*4 bytes each, in the bitmap's premultiplied BGRA
        // layout.
        byte[] backdrop = ReadRegion(x0, y0, w, h);
        Resume();
        // Keeps the untouched backdrop, since the composite result is afterwards read from
        // backdrop itself.
        byte[] under = (byte[])backdrop.Clone();

        Compositor.CompositeInPlace(backdrop, fresh, mode, alpha);

        // The composite already holds the backdrop, and source-over lays (1 - source alpha) of it
        // under the drawn bytes again, so that share is taken out first. Nearest-neighbour
        // sampling and identity transform keep the bytes pixel-aligned with their region.
        var region = new RenderImage(w, h, backdrop, premultiplied: false);
        float k = Math.Clamp(alpha, 0f, 1f);
        for (int i = 0; i < backdrop.Length; i++)
            backdrop[i] = (byte)Math.Clamp(backdrop[i] - (int)MathF.Round((1 - fresh[i | 3] / 255f * k) * under[i]), 0, 255);
        // Identity transform, a device-space destination rectangle and nearest-neighbour sampling
        // put each composite byte back on the pixel it was read from.
        var identity = ToD2D(Matrix.Identity);
        rt.SetTransform(&identity);
        ID2D1Bitmap? bitmap = null;
        try
        {
            bitmap = CreateBitmap(region);
            var dest = new D2D_RECT_F { left = x0, top = y0, right = x0 + w, bottom = y0 + h };
            rt.DrawBitmap(bitmap, &dest, 1f,
                D2D1_BITMAP_INTERPOLATION_MODE.D2D1_BITMAP_INTERPOLATION_MODE_NEAREST_NEIGHBOR,
                null);
            PrimitiveCount++;
        }
        finally
        {
            if (bitmap is not null) Marshal.FinalReleaseComObject(bitmap);
        }
    }

    // --- Output ----------------------------------------------------------------

    /// <summary>Top-down premultiplied BGRA bytes of the current page.</summary>
    public byte[] GetPixels()
    {
        // Both checks keep reads off a missing bitmap and off pixels an open drawing session may
        // not have flushed yet.
        if (_bitmap is null) throw new InvalidOperationException("no page");
        if (_drawing) throw new InvalidOperationException("call EndPage first");
        return ReadRegion(0, 0, Width, Height);
    }

    /// <summary>
    /// Locks the requested rectangle of the WIC bitmap for reading and copies it row by row into a
    /// tightly packed array, because the lock's stride can exceed w*4.
    /// </summary>
    private unsafe byte[] ReadRegion(int x0, int y0, int w, int h)
    {
        var rect = new WICRect { X = x0, Y = y0, Width = w, Height = h };
        _bitmap!.Lock(&rect, (uint)WICBitmapLockFlags.WICBitmapLockRead, out var lockObj);
        try
        {
            lockObj.GetStride(out uint stride);
            byte* dataPtr;
            uint size;
            lockObj.GetDataPointer(out size, &dataPtr);
            var result = new byte[w * h * 4];
            fixed (byte* dst = result)
            {
                for (int row = 0; row < h; row++)
                {
                    // Row offsets use long so large pages do not overflow int arithmetic before
                    // the pointer add.
                    System.Buffer.MemoryCopy(dataPtr + (long)row * stride,
                        dst + (long)row * w * 4, w * 4, w * 4);
                }
            }
            return result;
        }
        finally
        {
            // Releasing the lock object ends the read lock on the bitmap.
            Marshal.FinalReleaseComObject(lockObj);
        }
    }

    /// <summary>
    /// Yields PNG with alpha when the page was begun without a background.
    /// </summary>
    public void SavePng(string path) => SaveImage(path, "png");

    /// <summary>
    /// Encodes the current page with WIC. Formats: png (default; transparent pages
    /// keep their alpha), jpg, tif, bmp. Everything else is written as 24-bit BGR
    /// without alpha.
    /// </summary>
    public unsafe void SaveImage(string path, string format)
    {
        if (_bitmap is null) throw new InvalidOperationException("no page");
        if (_drawing) throw new InvalidOperationException("call EndPage first");

        // Parent folders are created first; a relative path is resolved against the current
        // directory.
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))!);

        // Format names match case-insensitively; an unrecognised name such as "webp" falls back to
        // PNG.
        Guid container = format.ToLowerInvariant() switch
        {
            "jpg" or "jpeg" => PInvoke.GUID_ContainerFormatJpeg,
            "tif" or "tiff" => PInvoke.GUID_ContainerFormatTiff,
            "bmp" => PInvoke.GUID_ContainerFormatBmp,
            _ => PInvoke.GUID_ContainerFormatPng,
        };
        // Alpha survives only for a transparent page saved as PNG; JPEG, TIFF, BMP and every
        // opaque page get 24-bit BGR.
        bool keepAlpha = _transparent && container == PInvoke.GUID_ContainerFormatPng;

        var encoder = _wic.CreateEncoder(&container, null);
        _wic.CreateStream(out var stream);
        IWICBitmapFrameEncode? frame = null;
        IWICFormatConverter? converter = null;
        try
        {
            fixed (char* p = path)
                stream.InitializeFromFilename(p, (uint)GENERIC_ACCESS_RIGHTS.GENERIC_WRITE);
            // WIC needs this order: initialize the encoder on the stream, create and initialize a
            // frame, set its size and pixel format, write pixels, then commit the frame before the
            // encoder.
            encoder.Initialize(stream, WICBitmapEncoderCacheOption.WICBitmapEncoderNoCache);

            IPropertyBag2? options = null;
            encoder.CreateNewFrame(out frame, ref options);
            frame.Initialize(options);
            frame.SetSize((uint)Width, (uint)Height);
            var targetFormat = keepAlpha
                ? PInvoke.GUID_WICPixelFormat32bppBGRA
                : PInvoke.GUID_WICPixelFormat24bppBGR;
            frame.SetPixelFormat(&targetFormat);

            // The format converter turns the premultiplied page pixels into the
            // frame's pixel format.
            _wic.CreateFormatConverter(out converter);
            var converterTarget = keepAlpha
                ? PInvoke.GUID_WICPixelFormat32bppBGRA
                : PInvoke.GUID_WICPixelFormat24bppBGR;
            converter.Initialize(_bitmap, &converterTarget,
                WICBitmapDitherType.WICBitmapDitherTypeNone, null, 0.0,
                WICBitmapPaletteType.WICBitmapPaletteTypeCustom);

            frame.WriteSource(converter, null);
            frame.Commit();
            encoder.Commit();
        }
        finally
        {
            // Released in reverse order of creation; stream and encoder always exist by this
            // point.
            if (converter is not null) Marshal.FinalReleaseComObject(converter);
            if (frame is not null) Marshal.FinalReleaseComObject(frame);
            Marshal.FinalReleaseComObject(stream);
            Marshal.FinalReleaseComObject(encoder);
        }
    }

    // --- Helpers ---------------------------------------------------------------

    private ID2D1RenderTarget RequireTarget()
        => _rt ?? throw new InvalidOperationException("BeginPage has not been called");

    /// <summary>
    /// Recolors the one shared brush rather than creating a brush per draw; channels are clamped by
    /// RgbColor.Clamp01 and alpha to 0..1, and the color itself stays opaque so transparency comes
    /// only from alpha.
    /// </summary>
    private unsafe ID2D1SolidColorBrush Brush(RgbColor color, float alpha)
    {
        // The brush is reused; set the color/opacity from this draw's parameters.
        var c = new D2D1_COLOR_F
        {
            r = RgbColor.Clamp01(color.R),
            g = RgbColor.Clamp01(color.G),
            b = RgbColor.Clamp01(color.B),
            a = 1f,
        };
        _brush!.SetColor(&c);
        _brush.SetOpacity(Math.Clamp(alpha, 0f, 1f));
        return _brush;
    }

    /// <summary>Bitmap for a render image, cached by identity. A 64-entry working
    /// set covers image-heavy pages; clear-on-spill keeps the bound simple.</summary>
    private ID2D1Bitmap GetCachedBitmap(RenderImage image)
    {
        // Lookup is by RenderImage reference, so two images with equal pixels are uploaded
        // separately.
        if (_bitmapCache.TryGetValue(image, out var cached)) return cached;
        // At 64 entries every cached bitmap is released before the new one is added, so the cache
        // never holds more than 64.
        if (_bitmapCache.Count >= 64) ReleaseBitmapCache();
        var bitmap = CreateBitmap(image);
        _bitmapCache[image] = bitmap;
        return bitmap;
    }

    private void ReleaseBitmapCache()
    {
        foreach (var bitmap in _bitmapCache.Values)
            Marshal.FinalReleaseComObject(bitmap);
        _bitmapCache.Clear();
    }

    /// <summary>
    /// Copies the image's pixels into a new target-bound bitmap declared as premultiplied BGRA with
    /// a stride of Width*4; the caller releases it, or the cache does.
    /// </summary>
    private unsafe ID2D1Bitmap CreateBitmap(RenderImage image)
    {
        var rt = RequireTarget();
        var props = new D2D1_BITMAP_PROPERTIES
        {
            pixelFormat = new D2D1_PIXEL_FORMAT
            {
                format = DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM,
                alphaMode = D2D1_ALPHA_MODE.D2D1_ALPHA_MODE_PREMULTIPLIED,
            },
            dpiX = 96f,
            dpiY = 96f,
        };
        // Pinning keeps the managed array in place while Direct2D copies from it.
        fixed (byte* p = image.Pixels)
        {
            rt.CreateBitmap(new D2D_SIZE_U { width = (uint)image.Width, height = (uint)image.Height },
                p, (uint)(image.Width * 4), &props, out var bitmap);
            return bitmap;
        }
    }

    /// <summary>
    /// Walks the path's commands, taking 2 doubles for MoveTo and LineTo, 6 for CurveTo and none
    /// for Close, so M, L, L, C consumes 12. Every figure is begun filled, so open subpaths still
    /// fill as if closed; the caller owns the returned geometry.
    /// </summary>
    private unsafe ID2D1PathGeometry BuildGeometry(PdfPath path, FillRule rule)
    {
        _factory.CreatePathGeometry(out var geometry);
        geometry.Open(out var sink);
        try
        {
            sink.SetFillMode(rule == FillRule.EvenOdd
                ? D2D1_FILL_MODE.D2D1_FILL_MODE_ALTERNATE
                : D2D1_FILL_MODE.D2D1_FILL_MODE_WINDING);

            var commands = path.Commands;
            var data = path.Data;
            int d = 0;
            bool open = false;
            for (int i = 0; i < commands.Count; i++)
            {
                switch (commands[i])
                {
                    case PathCommand.MoveTo:
                        // A new MoveTo ends any unclosed figure as open before starting the next.
                        if (open) sink.EndFigure(D2D1_FIGURE_END.D2D1_FIGURE_END_OPEN);
                        sink.BeginFigure(Pt(data[d], data[d + 1]),
                            D2D1_FIGURE_BEGIN.D2D1_FIGURE_BEGIN_FILLED);
                        open = true;
                        d += 2;
                        break;
                    case PathCommand.LineTo:
                        // A LineTo with no open figure, as after Close, starts a figure at its own
                        // point instead of drawing a line.
                        if (!open)
                        {
                            sink.BeginFigure(Pt(data[d], data[d + 1]),
                                D2D1_FIGURE_BEGIN.D2D1_FIGURE_BEGIN_FILLED);
                            open = true;
                        }
                        else sink.AddLine(Pt(data[d], data[d + 1]));
                        d += 2;
                        break;
                    case PathCommand.CurveTo:
                        // With no open figure the first control point starts the figure, and the
                        // curve is still added from there.
                        if (!open)
                        {
                            sink.BeginFigure(Pt(data[d], data[d + 1]),
                                D2D1_FIGURE_BEGIN.D2D1_FIGURE_BEGIN_FILLED);
                            open = true;
                        }
                        var segment = new D2D1_BEZIER_SEGMENT
                        {
                            point1 = Pt(data[d], data[d + 1]),
                            point2 = Pt(data[d + 2], data[d + 3]),
                            point3 = Pt(data[d + 4], data[d + 5]),
                        };
                        sink.AddBeziers(&segment, 1);
                        d += 6;
                        break;
                    case PathCommand.Close:
                        // Close with no open figure is ignored, so repeated Close commands are
                        // harmless.
                        if (open)
                        {
                            sink.EndFigure(D2D1_FIGURE_END.D2D1_FIGURE_END_CLOSED);
                            open = false;
                        }
                        break;
                }
            }
            // A figure left open at the end is finished as open; the sink must be closed before
            // the geometry is usable.
            if (open) sink.EndFigure(D2D1_FIGURE_END.D2D1_FIGURE_END_OPEN);
            sink.Close();
        }
        finally
        {
            Marshal.FinalReleaseComObject(sink);
        }
        return geometry;
    }

    /// <summary>Converts a point to Direct2D's float coordinates. Values are clamped
    /// to ±1e7 so they stay finite, and NaN becomes 0.</summary>
    private static D2D_POINT_2F Pt(double x, double y)
        => new() { x = ClampCoord(x), y = ClampCoord(y) };

    /// <summary>
    /// Example: 3e9 becomes 1e7, -5e8 becomes -1e7, and infinities clamp the same way.
    /// </summary>
    private static float ClampCoord(double v)
    {
        if (double.IsNaN(v)) return 0f;
        return (float)Math.Clamp(v, -1e7, 1e7);
    }

    /// <summary>
    /// Any cap other than Round and Square maps to flat.
    /// </summary>
    private static D2D1_CAP_STYLE ToD2D(LineCap cap) => cap switch
    {
        LineCap.Round => D2D1_CAP_STYLE.D2D1_CAP_STYLE_ROUND,
        LineCap.Square => D2D1_CAP_STYLE.D2D1_CAP_STYLE_SQUARE,
        _ => D2D1_CAP_STYLE.D2D1_CAP_STYLE_FLAT,
    };

    /// <summary>
    /// PDF matrices and Direct2D 3x2 matrices both act on row vectors, so the six fields copy
    /// across directly; E 5 and F 7 become dx 5 and dy 7.
    /// </summary>
    private static D2D_MATRIX_3X2_F ToD2D(in Matrix m) => new()
    {
        Anonymous = new D2D_MATRIX_3X2_F._Anonymous_e__Union
        {
            Anonymous1 = new D2D_MATRIX_3X2_F._Anonymous_e__Union._Anonymous1_e__Struct
            {
                m11 = (float)m.A, m12 = (float)m.B,
                m21 = (float)m.C, m22 = (float)m.D,
                dx = (float)m.E, dy = (float)m.F,
            },
        },
    };

    /// <summary>
    /// Frees all per-page target objects: the layer entries without popping them, then brush,
    /// target and WIC bitmap; glyph geometries and the factories are left alone.
    /// </summary>
    private void ReleaseBitmap()
    {
        foreach (var entry in _layers) ReleaseLayer(entry);
        _layers.Clear();
        if (_brush is not null) { Marshal.FinalReleaseComObject(_brush); _brush = null; }
        if (_rt is not null) { Marshal.FinalReleaseComObject(_rt); _rt = null; }
        if (_bitmap is not null) { Marshal.FinalReleaseComObject(_bitmap); _bitmap = null; }
    }

    /// <summary>
    /// COM errors from EndPage are swallowed so teardown completes; glyph geometries, page objects
    /// and, only for an owning device, the factories are then released.
    /// </summary>
    public void Dispose()
    {
        if (_drawing)
        {
            try { EndPage(); }
            catch (COMException) { /* device-lost during teardown is non-fatal */ }
        }
        ReleaseGlyphGeometries();
        ReleaseBitmap();
        if (_ownsFactories)
        {
            Marshal.FinalReleaseComObject(_wic);
            Marshal.FinalReleaseComObject(_factory);
        }
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Owns the COM objects of one clip layer; PushLayer always sets Layer, while the other members
    /// depend on whether it is a geometric or a soft-mask clip.
    /// </summary>
    private sealed class LayerEntry
    {
        public ID2D1Layer Layer = null!;
        public ID2D1Geometry? Geometry;
        public D2D_MATRIX_3X2_F MaskTransform;
        public ID2D1Bitmap? MaskBitmap;
        public ID2D1BitmapBrush? MaskBrush;
    }

    // The renderer engages the streaming IRenderDevice surface; these forward to
    // the concrete members.
    void IRenderDevice.Clip(PdfPath path, in Matrix ctm, FillRule rule) => Clip(path, in ctm, rule);
    void IRenderDevice.ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style) => ClipToStroke(path, in ctm, style);
    void IRenderDevice.FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color, float alpha) => FillPath(path, in ctm, rule, color, alpha);
    void IRenderDevice.FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color, float alpha) => FillGlyph(glyph, in glyphToDevice, color, alpha);
    /// <summary>
    /// The glyph-run result passes through, so the renderer learns whether the run was drawn.
    /// </summary>
    bool IRenderDevice.DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs, in Matrix textToDevice, RgbColor color, float alpha)
        => DrawGlyphRun(font, glyphs, in textToDevice, color, alpha);
    void IRenderDevice.StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style, RgbColor color, float alpha) => StrokePath(path, in ctm, style, color, alpha);
    void IRenderDevice.FillTiled(PdfPath path, in Matrix ctm, FillRule rule, RenderImage tile, in Matrix tileToDevice, float alpha) => FillTiled(path, in ctm, rule, tile, in tileToDevice, alpha);
    void IRenderDevice.DrawImage(RenderImage image, in Matrix ctm, float alpha) => DrawImage(image, in ctm, alpha);
    void IRenderDevice.CompositeImage(RenderImage image, in Matrix ctm, BlendMode mode, float alpha) => CompositeImage(image, in ctm, mode, alpha);
}
