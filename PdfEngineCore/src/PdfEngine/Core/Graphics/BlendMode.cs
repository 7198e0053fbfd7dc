namespace PdfEngine.Core.Graphics;

/// <summary>The PDF blend modes, in the order the specification lists them.</summary>
public enum BlendMode
{
    Normal, Multiply, Screen, Overlay, Darken, Lighten, ColorDodge, ColorBurn, HardLight, SoftLight,
    Difference, Exclusion, Hue, Saturation, Color, Luminosity,
}
