namespace PdfEngine.Core.Graphics;

/// <summary>An sRGB colour with components nominally 0..1.</summary>
public readonly record struct RgbColor(float R, float G, float B)
{
    /// <summary>Clamps to 0..1; NaN becomes 0.</summary>
    public static float Clamp01(float v) => v > 0 ? (v < 1 ? v : 1) : 0;
}
