namespace PdfEngine.Core.Rendering;

/// <summary>Premultiplied BGRA pixels, top row first, with a stride of Width × 4.</summary>
public sealed class RenderImage
{
    /// <summary>Takes over <paramref name="pixels"/>; straight-alpha pixels are premultiplied in place.</summary>
    public RenderImage(int width, int height, byte[] pixels, bool premultiplied)
    {
        if (pixels.Length != width * height * 4)
            throw new ArgumentException($"{pixels.Length} bytes do not make a {width}x{height} BGRA image", nameof(pixels));
        if (!premultiplied)
            for (int i = 0; i < pixels.Length; i += 4)
            {
                int a = pixels[i + 3];
                if (a == 255) continue;
                for (int c = 0; c < 3; c++) pixels[i + c] = (byte)((pixels[i + c] * a + 127) / 255);
            }
        Width = width;
        Height = height;
        Pixels = pixels;
    }

    public int Width { get; }
    public int Height { get; }
    public byte[] Pixels { get; }

    /// <summary>The image's /Interpolate flag: smooth when magnified.</summary>
    public bool Interpolate { get; init; }
}
