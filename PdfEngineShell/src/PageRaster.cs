using PdfEngine.Core.Rendering;
using PdfEngine.Windows;
using System.Runtime.InteropServices;
namespace PdfEngine.Shell;

/// <summary>GDI DIB pixel/HBITMAP plumbing shared by the thumbnail provider and the preview pane.</summary>
internal static class PageRaster
{
    [StructLayout(LayoutKind.Sequential)]
    private struct BITMAPINFOHEADER
    {
        public int biSize, biWidth, biHeight;
        public short biPlanes, biBitCount;
        public int biCompression, biSizeImage, biXPelsPerMeter, biYPelsPerMeter, biClrUsed, biClrImportant;
    }

    [DllImport("gdi32.dll")]
    private static extern nint CreateDIBSection(nint hdc, ref BITMAPINFOHEADER pbmi, uint usage, out nint ppvBits,
        nint hSection, uint offset);

    /// <summary>Rasterizes <paramref name="page"/> so its crop box fits in <paramref name="boxPx"/>.</summary>
    public static (byte[] Pixels, int Width, int Height) Render(PdfEngine.Core.Document.PdfPage page, int boxPx,
        bool fitWidthOnly = false)
    {
        var box = page.CropBox;
        // Normalizes any multiple of 90, including negatives, into 0..359; for example -90 becomes
        // 270, so sideways pages swap width and height.
        int rot = ((page.Rotate % 360) + 360) % 360;
        bool sideways = rot == 90 || rot == 270;
        double w = sideways ? box.Height : box.Width, h = sideways ? box.Width : box.Height;
        // Preview: fit the width only, so tall pages scroll instead of shrinking to fit the pane.
        double scale = fitWidthOnly ? boxPx / Math.Max(1.0, w) : Math.Min(boxPx / Math.Max(1.0, w), boxPx / Math.Max(1.0, h));
        using var device = new Direct2DDevice();
        // 72 points per inch, so the DPI equals 72 times the pixel-per-point scale. It is floored
        // at 1 so tiny targets still render.
        PageRenderer.Render(page, device, new RenderOptions { Dpi = Math.Max(1, 72 * scale) });
        return (device.GetPixels(), device.Width, device.Height);
    }

    /// <summary>Wraps pre-multiplied BGRA pixels in a 32bpp top-down GDI section bitmap.</summary>
    public static nint ToHBitmap(byte[] pixels, int width, int height)
    {
        var bmi = new BITMAPINFOHEADER
        {
            biSize = Marshal.SizeOf<BITMAPINFOHEADER>(), biWidth = width, biHeight = -height, biPlanes = 1, biBitCount = 32,
        };
        nint hbitmap = CreateDIBSection(nint.Zero, ref bmi, 0, out nint bits, nint.Zero, 0);
        if (hbitmap == nint.Zero || bits == nint.Zero) throw new InvalidOperationException("CreateDIBSection failed");
        // The copy is capped at the section's size, so a pixel array longer than width*height*4
        // never overruns the bits.
        Marshal.Copy(pixels, 0, bits, Math.Min(pixels.Length, width * height * 4));
        return hbitmap;
    }
}
