namespace PdfEngine.Core.Rendering;

/// <summary>An embedded font as TrueType bytes a device can load natively.</summary>
public sealed class DeviceFont(byte[] trueType)
{
    public byte[] TrueType { get; } = trueType;
}

/// <summary>One glyph of a run: its glyph index, origin and advance in text space.</summary>
public readonly record struct GlyphPlacement(ushort Glyph, double X, double Y, double Advance);
