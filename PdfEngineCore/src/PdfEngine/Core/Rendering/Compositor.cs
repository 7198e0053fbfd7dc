/*
 * Blends one premultiplied BGRA buffer onto another, pixel by pixel. CompositeInPlace
 * unpremultiplies both pixels to colours in [0,1] and asks Blend for the mode's mix. It then
 * applies the compositing formula with the source alpha scaled by the alpha argument and writes
 * straight BGRA back into the backdrop. Blend computes Hue, Saturation, Color and Luminosity with
 * the Lum, Sat, SetLum and SetSat helpers. Every other mode goes channel by channel through
 * Separable, where any mode it does not list returns the source colour.
 */
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

/// <summary>Blends pixels in managed code with the PDF blend-mode formulas.</summary>
public static class Compositor
{
    /// <summary>
    /// Composites <paramref name="fresh"/> over <paramref name="backdrop"/> (both premultiplied BGRA of one size),
    /// with <paramref name="alpha"/> scaling the source; leaves straight BGRA in <paramref name="backdrop"/>.
    /// </summary>
    public static void CompositeInPlace(byte[] backdrop, byte[] fresh, BlendMode mode, float alpha)
    {
        if (backdrop.Length != fresh.Length)
            throw new ArgumentException($"backdrop has {backdrop.Length} bytes and source {fresh.Length}");
        double k = Math.Clamp(alpha, 0f, 1f);
        // The spans are allocated once and reused for every pixel.
        Span<double> cb = stackalloc double[3], cs = stackalloc double[3], mix = stackalloc double[3];
        for (int i = 0; i < backdrop.Length; i += 4)
        {
            // ab is the backdrop alpha, a0 the source alpha, and a the source alpha after scaling.
            double ab = backdrop[i + 3] / 255.0, a0 = fresh[i + 3] / 255.0, a = a0 * k;
            // R, G, B order so the luminosity weights of the non-separable modes line up.
            for (int c = 0; c < 3; c++)
            {
                // Dividing by alpha unpremultiplies the colour. Min caps channels above their
                // alpha at 1, and a fully transparent pixel gets colour 0. Offset i+2−c puts red
                // at c=0.
                cb[c] = ab > 0 ? Math.Min(1, backdrop[i + 2 - c] / 255.0 / ab) : 0;
                cs[c] = a0 > 0 ? Math.Min(1, fresh[i + 2 - c] / 255.0 / a0) : 0;
            }
            Blend(mode, cb, cs, mix);
            // Union of the two coverages; for example, a=0.5 and ab=0.5 give 0.75.
            double ar = a + ab - a * ab;
            for (int c = 0; c < 3; c++)
            {
                // Premultiplied result of the general compositing formula, then divided back out.
                double premul = (1 - a) * ab * cb[c] + (1 - ab) * a * cs[c] + a * ab * mix[c];
                // Dividing by ar stores straight colour, and a result with no coverage stores 0.
                backdrop[i + 2 - c] = ar > 0 ? ToByte(premul / ar) : (byte)0;
            }
            backdrop[i + 3] = ToByte(ar);
        }
    }

    /// <summary>
    /// Clamps to [0,1] and rounds; Math.Round's default rounds 127.5 to the even value 128.
    /// </summary>
    private static byte ToByte(double v) => (byte)Math.Round(Math.Clamp(v, 0, 1) * 255);

    private static void Blend(BlendMode mode, ReadOnlySpan<double> cb, ReadOnlySpan<double> cs, Span<double> r)
    {
        switch (mode)
        {
            case BlendMode.Hue:
                // Takes the source hue, with the backdrop's saturation and luminosity.
                SetSat(cs, Sat(cb), r);
                // r can be both input and output, because each element is written only from the
                // same index.
                SetLum(r, Lum(cb), r);
                return;
            case BlendMode.Saturation:
                SetSat(cb, Sat(cs), r);
                SetLum(r, Lum(cb), r);
                return;
            case BlendMode.Color:
                // Takes the source hue and saturation, with the backdrop's luminosity.
                SetLum(cs, Lum(cb), r);
                return;
            case BlendMode.Luminosity:
                // Takes the backdrop hue and saturation, with the source's luminosity.
                SetLum(cb, Lum(cs), r);
                return;
        }
        for (int c = 0; c < 3; c++) r[c] = Separable(mode, cb[c], cs[c]);
    }

    private static double Separable(BlendMode mode, double b, double s) => mode switch
    {
        BlendMode.Multiply => b * s,
        BlendMode.Screen => b + s - b * s,
        BlendMode.Overlay => HardLight(s, b),
        BlendMode.Darken => Math.Min(b, s),
        BlendMode.Lighten => Math.Max(b, s),
        BlendMode.ColorDodge => b == 0 ? 0 : s >= 1 ? 1 : Math.Min(1, b / (1 - s)),
        BlendMode.ColorBurn => b >= 1 ? 1 : s <= 0 ? 0 : 1 - Math.Min(1, (1 - b) / s),
        BlendMode.HardLight => HardLight(b, s),
        BlendMode.SoftLight => s <= 0.5
            ? b - (1 - 2 * s) * b * (1 - b)
            : b + (2 * s - 1) * ((b <= 0.25 ? ((16 * b - 12) * b + 4) * b : Math.Sqrt(b)) - b),
        BlendMode.Difference => Math.Abs(b - s),
        BlendMode.Exclusion => b + s - 2 * b * s,
        _ => s,
    };

    /// <summary>
    /// Multiplies by 2s when s is at most 0.5, otherwise screens with 2s−1. For example, b=0.5 and
    /// s=0.25 give 0.25.
    /// </summary>
    private static double HardLight(double b, double s) => s <= 0.5 ? b * 2 * s : b + (2 * s - 1) - b * (2 * s - 1);

    /// <summary>
    /// Weights R, G and B as 0.3, 0.59 and 0.11, so white has luminosity 1.
    /// </summary>
    private static double Lum(ReadOnlySpan<double> c) => 0.3 * c[0] + 0.59 * c[1] + 0.11 * c[2];

    private static double Sat(ReadOnlySpan<double> c) => Math.Max(c[0], Math.Max(c[1], c[2])) - Math.Min(c[0], Math.Min(c[1], c[2]));

    private static void SetLum(ReadOnlySpan<double> c, double l, Span<double> r)
    {
        // Shifts every channel by the same amount, which moves luminosity to l while keeping the
        // differences between channels.
        double d = l - Lum(c);
        for (int i = 0; i < 3; i++) r[i] = c[i] + d;
        // ClipColor: pull out-of-gamut results toward their luminosity, keeping it.
        double lum = Lum(r), n = Math.Min(r[0], Math.Min(r[1], r[2])), x = Math.Max(r[0], Math.Max(r[1], r[2]));
        for (int i = 0; i < 3; i++)
        {
            // Scales the channels toward lum so the minimum reaches 0; the next line caps the
            // maximum at 1 the same way.
            if (n < 0) r[i] = lum + (r[i] - lum) * lum / (lum - n);
            if (x > 1) r[i] = lum + (r[i] - lum) * (1 - lum) / (x - lum);
        }
    }

    private static void SetSat(ReadOnlySpan<double> c, double s, Span<double> r)
    {
        double n = Math.Min(c[0], Math.Min(c[1], c[2])), x = Math.Max(c[0], Math.Max(c[1], c[2]));
        // Max becomes s, min 0 and mid keeps its proportion; a grey stays black.
        for (int i = 0; i < 3; i++) r[i] = x > n ? (c[i] - n) * s / (x - n) : 0;
    }
}
