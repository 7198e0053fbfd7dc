/*
 * Turns PDF colour-space names and arrays into objects that convert component values to sRGB.
 * Parse looks names up in the resources' ColorSpace dictionary, to a depth of 8, and maps array
 * families onto private subclasses. It caches each array it parses successfully. Indexed,
 * Separation, DeviceN and Pattern spaces delegate to a base or alternate space. ICCBased uses the
 * process-wide profile hook from ColorManagement when one is installed, and otherwise uses its
 * alternate space.
 */
namespace PdfEngine.Core.Graphics.ColorSpaces;

/// <summary>A PDF colour space as the renderer uses it: components in, sRGB out.</summary>
internal abstract class ColorSpace
{
    /// <summary>
    /// Shared instances; the calibrated Cal spaces are treated as the matching device spaces.
    /// </summary>
    public static readonly ColorSpace Gray = new Device(1), Rgb = new Device(3), Cmyk = new Device(4);

    public abstract int Components { get; }
    public abstract RgbColor ToRgb(ReadOnlySpan<float> c);
    /// <summary>
    /// The colour a space starts with: all zeros unless a subclass overrides it.
    /// </summary>
    public virtual float[] Initial => new float[Components];

    /// <summary>The image Decode array used when the image gives none.</summary>
    public virtual double[] DefaultDecode(int bpc) => [.. Enumerable.Range(0, Components).SelectMany(_ => new double[] { 0, 1 })];

    /// <summary>Parses a colour-space name or array, looking names up in <paramref name="resources"/>'s /ColorSpace;
    /// null for anything unknown.</summary>
    public static ColorSpace? Parse(PdfObject? obj, PdfDictionary? resources, Dictionary<PdfObject, ColorSpace> cache, int depth = 0)
    {
        obj = obj?.Resolve();
        // The depth limit stops resource names that refer to each other in a loop.
        if (obj is null || depth > 8) return null;
        if (obj is PdfName n)
            return n.Value switch
            {
                "DeviceGray" or "G" or "CalGray" => Gray,
                "DeviceRGB" or "RGB" or "CalRGB" => Rgb,
                "DeviceCMYK" or "CMYK" => Cmyk,
                "Pattern" => new PatternSpace(null),
                _ => Parse(resources?.GetDict("ColorSpace")?.Get(n.Value), resources, cache, depth + 1),
            };
        if (obj is not PdfArray { Count: > 0 } a) return null;
        // The cache key is the array itself, so an array that is reached again reuses its parsed
        // space.
        if (cache.TryGetValue(a, out var known)) return known;
        ColorSpace? Sub(int i) => Parse(a.Get(i), resources, cache, depth + 1);
        ColorSpace? cs = a.GetName(0) switch
        {
            "DeviceGray" or "CalGray" or "G" => Gray,
            "DeviceRGB" or "CalRGB" or "RGB" => Rgb,
            "DeviceCMYK" or "CMYK" => Cmyk,
            "ICCBased" when a.GetStream(1) is { } s => Icc(s, resources, cache, depth),
            "Indexed" or "I" when Sub(1) is { } b => new IndexedSpace(b, a.GetNumber(2) is { } h ? (int)h : 255,
                a.Get(3) switch { PdfString str => str.Bytes, PdfStream st => st.GetDecodedData(), _ => [] }),
            "Separation" when Sub(2) is { } alt && a.Get(3) is { } f => new TintSpace(1, alt, PdfFunction.Create(f)),
            "DeviceN" when Sub(2) is { } alt && a.GetArray(1) is { } names && a.Get(3) is { } f =>
                new TintSpace(names.Count, alt, PdfFunction.Create(f)),
            "Lab" => new LabSpace(a.GetDict(1)),
            "Pattern" => new PatternSpace(Sub(1)),
            _ => null,
        };
        // Only successful parses are cached, so an unknown array is parsed again each time it is
        // seen.
        if (cs is not null) cache[a] = cs;
        return cs;
    }

    private static ColorSpace? Icc(PdfStream s, PdfDictionary? resources, Dictionary<PdfObject, ColorSpace> cache, int depth)
    {
        // N defaults to 3; without a usable Alternate, the device space with that many components
        // is used.
        int n = s.Dictionary.GetInt("N") ?? 3;
        var alternate = Parse(s.Dictionary.Get("Alternate"), resources, cache, depth + 1)
                        ?? (n == 1 ? Gray : n == 4 ? Cmyk : Rgb);
        var transform = ColorManagement.ProfileTransformFactory?.Invoke(s.GetDecodedData(), n);
        return transform is null ? alternate : new IccSpace(n, transform);
    }

    private sealed class Device(int n) : ColorSpace
    {
        public override int Components => n;
        /// <summary>
        /// DeviceCMYK starts at 0, 0, 0, 1, which is black; the other device spaces start at zero.
        /// </summary>
        public override float[] Initial => n == 4 ? [0, 0, 0, 1] : new float[n];

        public override RgbColor ToRgb(ReadOnlySpan<float> c) => n switch
        {
            1 => new(RgbColor.Clamp01(c[0]), RgbColor.Clamp01(c[0]), RgbColor.Clamp01(c[0])),
            3 => new(RgbColor.Clamp01(c[0]), RgbColor.Clamp01(c[1]), RgbColor.Clamp01(c[2])),
            // Read at use, so a back end that installs profile conversions later still applies.
            _ => ColorManagement.DeviceCmyk.Transform(c),
        };
    }

    private sealed class IccSpace(int n, IColorTransform transform) : ColorSpace
    {
        public override int Components => n;
        public override RgbColor ToRgb(ReadOnlySpan<float> c) => transform.Transform(c);
    }

    private sealed class IndexedSpace(ColorSpace baseSpace, int hival, byte[] lookup) : ColorSpace
    {
        public override int Components => 1;
        /// <summary>
        /// An indexed image's samples are palette indices, so 8-bit data decodes to 0..255 rather
        /// than 0..1.
        /// </summary>
        public override double[] DefaultDecode(int bpc) => [0, (1 << bpc) - 1];

        public override RgbColor ToRgb(ReadOnlySpan<float> c)
        {
            // The sample is rounded and clamped to 0..hival. With an RGB base, index 2 reads
            // lookup bytes 6, 7 and 8, each divided by 255; bytes past the end of the table read
            // as 0.
            int n = baseSpace.Components, i = Math.Clamp((int)Math.Round(c[0]), 0, Math.Max(0, hival));
            Span<float> comps = stackalloc float[n];
            for (int k = 0; k < n; k++) comps[k] = i * n + k < lookup.Length ? lookup[i * n + k] / 255f : 0;
            // A Lab base keeps its own component ranges.
            if (baseSpace is LabSpace lab) lab.FromUnit(comps);
            return baseSpace.ToRgb(comps);
        }
    }

    /// <summary>Separation and DeviceN: the tint transform into the alternate space.</summary>
    private sealed class TintSpace(int n, ColorSpace alternate, PdfFunction tint) : ColorSpace
    {
        public override int Components => n;
        /// <summary>
        /// Separation and DeviceN colours start at full tint, 1 for each component.
        /// </summary>
        public override float[] Initial => [.. Enumerable.Repeat(1f, n)];

        public override RgbColor ToRgb(ReadOnlySpan<float> c)
        {
            var input = new double[n];
            for (int i = 0; i < n; i++) input[i] = c[i];
            var output = tint.Evaluate(input);
            Span<float> alt = stackalloc float[alternate.Components];
            // The tint output is cut or zero-padded to the alternate's component count.
            for (int i = 0; i < alt.Length; i++) alt[i] = i < output.Length ? (float)output[i] : 0;
            return alternate.ToRgb(alt);
        }
    }

    private sealed class LabSpace : ColorSpace
    {
        private readonly double[] _range = [-100, 100, -100, 100];

        public LabSpace(PdfDictionary? dict)
        {
            // A Range with other than four entries keeps the default of -100..100 for both a and
            // b.
            if (dict?.GetArray("Range") is { Count: 4 } r) _range = r.ToNumbers();
        }

        public override int Components => 3;
        public override double[] DefaultDecode(int bpc) => [0, 100, _range[0], _range[1], _range[2], _range[3]];

        /// <summary>
        /// Rescales 0..1 values to L in 0..100 and a, b in the Range; with the default range, a
        /// value of 0.5 gives 0.
        /// </summary>
        public void FromUnit(Span<float> c)
        {
            c[0] *= 100;
            c[1] = (float)(_range[0] + c[1] * (_range[1] - _range[0]));
            c[2] = (float)(_range[2] + c[2] * (_range[3] - _range[2]));
        }

        public override RgbColor ToRgb(ReadOnlySpan<float> c)
        {
            // The inverse of the CIE Lab function, with a linear part below 6/29.
            static double Inv(double t) => t > 6.0 / 29 ? t * t * t : 3 * (6.0 / 29) * (6.0 / 29) * (t - 4.0 / 29);
            double fy = (c[0] + 16) / 116.0;
            // Taken relative to the space's white and placed on sRGB's D65 white: an approximation without adaptation.
            double x = Inv(fy + c[1] / 500.0) * 0.9505, y = Inv(fy), z = Inv(fy - c[2] / 200.0) * 1.089;
            // sRGB encoding: linear below 0.0031308, a 2.4 power curve above it, then clamped to
            // 0..1.
            static float Gamma(double v) => RgbColor.Clamp01((float)(v <= 0.0031308 ? 12.92 * v : 1.055 * Math.Pow(v, 1 / 2.4) - 0.055));
            // The XYZ to linear sRGB matrix for the D65 white.
            return new(Gamma(3.2406 * x - 1.5372 * y - 0.4986 * z), Gamma(-0.9689 * x + 1.8758 * y + 0.0415 * z),
                Gamma(0.0557 * x - 0.2040 * y + 1.0570 * z));
        }
    }
}

/// <summary>The /Pattern space; its components (for uncoloured patterns) belong to the underlying space.</summary>
internal sealed class PatternSpace(ColorSpace? under) : ColorSpace
{
    public ColorSpace? Under => under;
    public override int Components => under?.Components ?? 0;
    /// <summary>
    /// Without an underlying space the pattern space has no components, and ToRgb returns the
    /// default colour.
    /// </summary>
    public override RgbColor ToRgb(ReadOnlySpan<float> c) => under?.ToRgb(c) ?? default;
}
