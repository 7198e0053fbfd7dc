using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

/// <summary>
/// What the page renderer draws on. Coordinates reach the device in user space together with the
/// matrix that maps them to device pixels (top-left origin).
/// </summary>
public interface IRenderDevice
{
    int Width { get; }
    int Height { get; }

    /// <summary>Starts a page of the given pixel size; a null background leaves it transparent.</summary>
    void BeginPage(int widthPx, int heightPx, RgbColor? background);
    void EndPage();

    /// <summary>Opens a save level; <see cref="Restore"/> drops every clip and mask pushed since.</summary>
    void Save();
    void Restore();
    void Clip(PdfPath path, in Matrix ctm, FillRule rule);
    void ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style);

    /// <summary>Masks later drawing by the alpha of a device-sized, premultiplied image.</summary>
    void PushSoftMask(RenderImage mask);

    void FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color, float alpha);
    void StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style, RgbColor color, float alpha);

    /// <summary>Fills a glyph outline with the non-zero rule; the same path instance may come again.</summary>
    void FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color, float alpha);

    bool SupportsGlyphRuns { get; }

    /// <summary>Draws glyphs of a TrueType font natively; false when the device could not, so the
    /// renderer falls back to <see cref="FillGlyph"/>. <paramref name="textToDevice"/> maps em space (y up): glyph i is
    /// drawn at font size 1 with its origin at (X, Y), i.e. as FillGlyph would with Translation(X, Y) × textToDevice.</summary>
    bool DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs, in Matrix textToDevice,
        RgbColor color, float alpha);

    /// <summary>Fills the path with <paramref name="tile"/> repeated; <paramref name="tileToDevice"/>
    /// maps tile pixels to device pixels.</summary>
    void FillTiled(PdfPath path, in Matrix ctm, FillRule rule, RenderImage tile, in Matrix tileToDevice,
        float alpha);

    /// <summary>Draws the image over the unit square of <paramref name="ctm"/>, first row at the top.</summary>
    void DrawImage(RenderImage image, in Matrix ctm, float alpha);

    /// <summary>Like <see cref="DrawImage"/>, blended with the backdrop under <paramref name="mode"/>.</summary>
    void CompositeImage(RenderImage image, in Matrix ctm, BlendMode mode, float alpha);

    /// <summary>A transparent device of the same kind, already begun, for groups, masks and pattern cells.</summary>
    IOffscreenDevice CreateOffscreen(int widthPx, int heightPx);
}

public interface IOffscreenDevice : IRenderDevice, IDisposable
{
    /// <summary>Ends drawing and returns the pixels.</summary>
    RenderImage ToImage();
}
