namespace PdfEngine.Core.Rendering;

/// <summary>An embedded font as TrueType bytes a device can load natively.</summary>
public sealed class DeviceFont(byte[] trueType)
{
    public byte[] TrueType { get; } = trueType;
}

/// <summary>One glyph of a run, in the run's em space (1 unit = 1 em, y up; the run's textToDevice already holds the font
/// size, horizontal scaling and rise): the glyph's origin, where its em-based outline is placed, and its width w0 (X, Y already hold every spacing).</summary>
public readonly record struct GlyphPlacement(ushort Glyph, double X, double Y, double Advance);
