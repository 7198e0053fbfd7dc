namespace PdfEngine.Core.Graphics.ColorSpaces;

/// <summary>Maps colour components (0..1, as many as its source space has) to sRGB.</summary>
public interface IColorTransform
{
    RgbColor Transform(ReadOnlySpan<float> components);
}

/// <summary>Maps sRGB to C, M, Y, K (0..1) for an output profile.</summary>
public interface ICmykOutputTransform
{
    string Description { get; }
    (float C, float M, float Y, float K) Transform(RgbColor rgb);
}

/// <summary>
/// Process-wide hooks a platform back end replaces with profile-based conversions; the renderer reads them for
/// DeviceCMYK and ICCBased colours.
/// </summary>
public static class ColorManagement
{
    public static IColorTransform DeviceCmyk { get; set; } = new PlainCmyk();

    /// <summary>Builds a transform from ICC profile bytes and the component count, or null when it cannot,
    /// in which case the colour space's alternate is used.</summary>
    public static Func<byte[], int, IColorTransform?>? ProfileTransformFactory { get; set; }

    public static string Description { get; set; } = "none (plain device colour conversions)";

    private sealed class PlainCmyk : IColorTransform
    {
        public RgbColor Transform(ReadOnlySpan<float> c)
        {
            float k = 1 - RgbColor.Clamp01(c[3]);
            return new((1 - RgbColor.Clamp01(c[0])) * k, (1 - RgbColor.Clamp01(c[1])) * k, (1 - RgbColor.Clamp01(c[2])) * k);
        }
    }
}

public static class CmykOutputTransforms
{
    /// <summary>Builds an sRGB-to-CMYK transform from (CMYK output profile, source RGB profile or null for sRGB).</summary>
    public static Func<byte[]?, byte[]?, ICmykOutputTransform?>? Factory { get; set; }
}
