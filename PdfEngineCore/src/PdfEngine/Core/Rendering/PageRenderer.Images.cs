/*
 * Turns image XObjects and inline images into BGRA RenderImages and hands them to the device.
 * ReadSamples gets raw or JPEG-decoded samples, and DecodeImage maps each one through the Decode
 * array and colour space to RGB, then applies a colour key, SMask or stencil Mask to alpha.
 * DecodeStencil paints ImageMask stencils in the fill colour. Decoded images other than stencils
 * and inline images are cached per stream, and an image that cannot be read is skipped.
 */
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;
using StbImageSharp;

namespace PdfEngine.Core.Rendering;

// Image XObjects and inline images, decoded to BGRA for DrawImage.
public sealed partial class PageRenderer
{
    /// <summary>
    /// Limits an image to 2^27 pixels, which keeps the BGRA buffer at most 2^29 bytes, within int
    /// range.
    /// </summary>
    private const long MaxImagePixels = 1L << 27;

    /// <summary>Image samples as stored: rows padded to whole bytes, components interleaved.</summary>
    private sealed record Samples(int Width, int Height, int Components, int Bpc, byte[] Data)
    {
        /// <summary>
        /// Bytes per row, rounded up: 10 pixels of one 1-bit component take 2 bytes.
        /// </summary>
        private readonly long _stride = ((long)Width * Components * Bpc + 7) / 8;
        public int Max => (1 << Bpc) - 1;

        public int Get(int x, int y, int c)
        {
            long bit = y * _stride * 8 + ((long)x * Components + c) * Bpc, i = bit / 8;
            // Reads past the end of the data give 0, so short streams decode as zero samples.
            if (i >= Data.Length) return 0;
            // 16-bit samples are big-endian; narrower samples are shifted out of their byte high
            // bits first, so a 4-bit sample starting at bit 4 of a byte is the low nibble.
            return Bpc switch
            {
                8 => Data[i],
                16 => i + 1 < Data.Length ? Data[i] << 8 | Data[i + 1] : 0,
                _ => Data[i] >> (8 - Bpc - (int)(bit % 8)) & Max,
            };
        }
    }

    private void DrawImage(PdfStream stream, bool inline)
    {
        RenderImage? image;
        // A stencil takes the current fill colour, so it is not cached.
        if (stream.Dictionary.GetBool("ImageMask") == true) image = DecodeStencil(stream, _gs.FillColor);
        else if (inline || !_images.TryGetValue(stream, out image))
        {
            image = DecodeImage(stream);
            if (!inline && image is not null) _images[stream] = image;
        }
        if (image is null) return;
        bool handled = false;
        DrawImageHook(image, _gs.Ctm, ref handled);
        if (!handled) _device.DrawImage(image, _gs.Ctm, _gs.FillAlpha);
    }

    /// <summary>The samples, through DCTDecode when the image uses it; null for codecs not handled (JPX, CCITT, JBIG2).</summary>
    private static Samples? ReadSamples(PdfStream s, int components, int bpc)
    {
        int w = s.Dictionary.GetInt("Width") ?? 0, h = s.Dictionary.GetInt("Height") ?? 0;
        if (w <= 0 || h <= 0 || (long)w * h > MaxImagePixels || bpc is not (1 or 2 or 4 or 8 or 16)) return null;
        var data = s.GetDecodedData(out var filter, out _);
        // A null filter means the data is raw samples, and any filter other than DCTDecode yields
        // null. A JPEG ignores the requested components and bits and reports its own, at 8 bits.
        if (filter != "DCTDecode") return filter is null ? new Samples(w, h, components, bpc, data) : null;
        try
        {
            var jpeg = ImageResult.FromMemory(data, ColorComponents.Default);
            return new Samples(jpeg.Width, jpeg.Height, (int)jpeg.Comp, 8, jpeg.Data);
        }
        // The decoder reports damaged data with its own exception types; such an image is left out.
        catch (Exception) { return null; }
    }

    private static double[] DecodeArray(PdfDictionary d, int components, double[] fallback) =>
        d.GetArray("Decode") is { } a && a.Count >= 2 * components ? a.ToNumbers() : fallback;

    private RenderImage? DecodeImage(PdfStream stream)
    {
        var d = stream.Dictionary;
        var space = ColorSpace.Parse(d.Get("ColorSpace"), _resources, _colorSpaces) ?? ColorSpace.Gray;
        int bpc = d.GetInt("BitsPerComponent") ?? 8;
        if (ReadSamples(stream, space.Components, bpc) is not { } img) return null;
        var decode = DecodeArray(d, space.Components, space.DefaultDecode(bpc));
        // When the JPEG's component count differs from the colour space, both the space and the
        // default decode replace the dictionary's, so its Decode array no longer applies.
        if (img.Components != space.Components)
        {
            // The JPEG decoder hands back grey or RGB (CMYK already converted).
            space = img.Components == 1 ? ColorSpace.Gray : ColorSpace.Rgb;
            decode = space.DefaultDecode(8);
        }
        int w = img.Width, h = img.Height, n = space.Components;
        // A Mask array is a colour key: a pixel whose every raw component lies within its [min
        // max] pair becomes transparent.
        var colorKey = d.Get("Mask") is PdfArray k && k.Count >= 2 * n ? k.ToNumbers() : null;
        var pixels = new byte[w * h * 4];
        var raw = new int[n];
        var comps = new float[n];
        // Only costly spaces are cached, and only when n × Bpc ≤ 48, so the packed key holds every
        // component without collisions; CMYK at 8 bits, for example, uses 32 bits.
        bool cache = space != ColorSpace.Rgb && space != ColorSpace.Gray && n * img.Bpc <= 48, alpha = false;
        var known = new Dictionary<long, int>();
        for (int y = 0, p = 0; y < h; y++)
            for (int x = 0; x < w; x++, p += 4)
            {
                long key = 0;
                bool keyed = colorKey is not null;
                for (int c = 0; c < n; c++)
                {
                    raw[c] = img.Get(x, y, c);
                    key = key << img.Bpc | (long)raw[c];
                    keyed &= colorKey is not null && raw[c] >= colorKey[2 * c] && raw[c] <= colorKey[2 * c + 1];
                }
                if (!cache || !known.TryGetValue(key, out int bgr))
                {
                    // An 8-bit sample of 128 with Decode [0 1] gives 0 + 128 × 1 / 255 ≈ 0.502.
                    for (int c = 0; c < n; c++) comps[c] = (float)(decode[2 * c] + raw[c] * (decode[2 * c + 1] - decode[2 * c]) / img.Max);
                    var rgb = space.ToRgb(comps);
                    bgr = Byte(rgb.B) | Byte(rgb.G) << 8 | Byte(rgb.R) << 16;
                    // Bounded, so a photo in an expensive space cannot grow it without limit.
                    if (cache && known.Count < 1 << 16) known[key] = bgr;
                }
                pixels[p] = (byte)bgr;
                pixels[p + 1] = (byte)(bgr >> 8);
                pixels[p + 2] = (byte)(bgr >> 16);
                pixels[p + 3] = keyed ? (byte)0 : (byte)255;
                alpha |= keyed;
            }
        // An SMask takes precedence, and a Mask stream applies only when there is none.
        if (d.GetStream("SMask") is { } smask) alpha |= ApplyMask(pixels, w, h, smask, true);
        else if (d.Get("Mask") is PdfStream mask) alpha |= ApplyMask(pixels, w, h, mask, false);
        // When every alpha is 255, premultiplied and straight pixels are the same; otherwise the
        // colours stay straight.
        return new RenderImage(w, h, pixels, premultiplied: !alpha) { Interpolate = d.GetBool("Interpolate") == true };
    }

    private static int Byte(float v) => (int)(RgbColor.Clamp01(v) * 255 + 0.5f);

    /// <summary>Multiplies the alpha by a soft mask's grey values or a stencil's painted samples, scaled to the image.</summary>
    private static bool ApplyMask(byte[] pixels, int w, int h, PdfStream mask, bool soft)
    {
        int bpc = soft ? mask.Dictionary.GetInt("BitsPerComponent") ?? 8 : 1;
        if (ReadSamples(mask, 1, bpc) is not { } m) return false;
        var decode = DecodeArray(mask.Dictionary, 1, [0, 1]);
        for (int y = 0, p = 0; y < h; y++)
            for (int x = 0; x < w; x++, p += 4)
            {
                // Takes the nearest sample: a 50-wide mask on a 100-wide image reads column 49 for
                // x = 99.
                double v = decode[0] + m.Get((int)((long)x * m.Width / w), (int)((long)y * m.Height / h), 0) * (decode[1] - decode[0]) / m.Max;
                // A stencil paints where its decoded sample is 0.
                double a = soft ? v : v < 0.5 ? 1 : 0;
                // Multiplies the alpha rather than setting it, so transparency from a colour key
                // is kept.
                pixels[p + 3] = (byte)(pixels[p + 3] * Math.Clamp(a, 0, 1) + 0.5);
            }
        return true;
    }

    /// <summary>An ImageMask stencil: the fill colour where the decoded sample is 0, transparent elsewhere.</summary>
    private static RenderImage? DecodeStencil(PdfStream stream, RgbColor color)
    {
        if (ReadSamples(stream, 1, 1) is not { } m) return null;
        // A Decode of [1 0] makes samples of 1 paint instead of samples of 0.
        bool invert = DecodeArray(stream.Dictionary, 1, [0, 1])[0] > 0.5;
        // Unpainted pixels stay zero, which is transparent in premultiplied form; the device
        // applies the fill alpha later.
        var pixels = new byte[m.Width * m.Height * 4];
        byte b = (byte)Byte(color.B), g = (byte)Byte(color.G), r = (byte)Byte(color.R);
        for (int y = 0, p = 0; y < m.Height; y++)
            for (int x = 0; x < m.Width; x++, p += 4)
                if ((m.Get(x, y, 0) == 0) != invert) (pixels[p], pixels[p + 1], pixels[p + 2], pixels[p + 3]) = (b, g, r, 255);
        return new RenderImage(m.Width, m.Height, pixels, premultiplied: true) { Interpolate = stream.Dictionary.GetBool("Interpolate") == true };
    }
}
