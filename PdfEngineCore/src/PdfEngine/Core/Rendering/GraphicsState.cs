using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;

namespace PdfEngine.Core.Rendering;

/// <summary>
///  The graphics state <c>q</c> saves and <c>Q</c> restores; partial so the text and transparency parts can add
///  their fields (a shallow copy saves them too, so keep them immutable or replace rather than mutate).
/// </summary>
internal sealed partial class GraphicsState
{
    /// <summary>User space to device pixels: the page's base matrix times every <c>cm</c>.</summary>
    public Matrix Ctm = Matrix.Identity;
    public StrokeStyle Stroke = new();

    public ColorSpace FillSpace = ColorSpace.Gray, StrokeSpace = ColorSpace.Gray;
    public float[] FillComponents = [0], StrokeComponents = [0];
    public RgbColor FillColor, StrokeColor;
    /// <summary>The resolved pattern (tiling stream or shading dictionary) when the space is /Pattern; null paints nothing.</summary>
    public PdfObject? FillPattern, StrokePattern;
    public float FillAlpha = 1, StrokeAlpha = 1;

    // Text state. Tm and Tlm belong to the text object, so Q keeps their current values.
    public PdfDictionary? Font;
    public double FontSize, CharSpacing, WordSpacing, HorizontalScaling = 100, Leading, Rise;
    public int RenderMode;
    public Matrix TextMatrix = Matrix.Identity, TextLineMatrix = Matrix.Identity;

    public GraphicsState Clone() => (GraphicsState)MemberwiseClone();
}
