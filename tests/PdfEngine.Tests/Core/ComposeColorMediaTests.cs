using PdfEngine.Core.Graphics;
using PdfEngine.Core.Graphics.ColorSpaces;
using PdfEngine.Core.Media;
using PdfEngine.Core.Rendering;
using Xunit;

namespace PdfEngine.Tests.Core;

public class ComposeColorMediaTests
{
    [Fact]
    public void LutReproducesItsSamplerBetweenGridPoints()
    {
        // Plain CMYK to RGB is multilinear, so interpolation must give it back exactly (to byte rounding).
        var lut = LutColorTransform.Build(4, input =>
        {
            var rgb = new byte[input.Length / 4 * 3];
            for (int p = 0; p < rgb.Length / 3; p++)
                for (int c = 0; c < 3; c++)
                    rgb[p * 3 + c] = (byte)Math.Round((1 - input[p * 4 + c]) * (1 - input[p * 4 + 3]) * 255);
            return rgb;
        });
        float[] cmyk = [0.13f, 0.52f, 0.97f, 0.31f];
        var expected = ColorManagement.DeviceCmyk.Transform(cmyk);
        var got = lut.Transform(cmyk);
        Assert.Equal(expected.R, got.R, 0.006f);
        Assert.Equal(expected.G, got.G, 0.006f);
        Assert.Equal(expected.B, got.B, 0.006f);
    }

    private sealed class SwizzleCmyk : IColorTransform
    {
        public RgbColor Transform(ReadOnlySpan<float> c) => new(c[3], c[2], c[0]);
    }

    // Kept in this class so it never runs alongside the LUT test, which reads the default transform.
    [Fact]
    public void DeviceCmykFillGoesThroughTheReplacedTransform()
    {
        var saved = ColorManagement.DeviceCmyk;
        ColorManagement.DeviceCmyk = new SwizzleCmyk();
        try
        {
            var device = new RecordingDevice();
            PageRenderer.Render(TestPdf.Page("0.1 0.2 0.3 0.4 k 0 0 1 1 re f"), device, new RenderOptions());
            Assert.Equal(new RgbColor(0.4f, 0.3f, 0.1f), device.Named("FillPath").Single().Args[3]);
        }
        finally { ColorManagement.DeviceCmyk = saved; }
    }

    [Theory]
    // Backdrop B,G,R = 200,100,50 under source 128,255,0, both opaque.
    [InlineData(BlendMode.Multiply, 100, 100, 0)]
    [InlineData(BlendMode.Screen, 228, 255, 50)]
    public void SeparableModesOnOpaquePixels(BlendMode mode, int b, int g, int r)
    {
        byte[] backdrop = [200, 100, 50, 255];
        Compositor.CompositeInPlace(backdrop, [128, 255, 0, 255], mode, 1f);
        Assert.Equal(new byte[] { (byte)b, (byte)g, (byte)r, 255 }, backdrop);
    }

    [Fact]
    public void LuminosityKeepsBackdropHueAndClipsIntoGamut()
    {
        // Red takes grey's luminosity l = 128/255: (l + 0.7, l - 0.3, l - 0.3) is clipped back into gamut keeping l.
        byte[] backdrop = [0, 0, 255, 255];
        Compositor.CompositeInPlace(backdrop, [128, 128, 128, 255], BlendMode.Luminosity, 1f);
        Assert.Equal(new byte[] { 74, 74, 255, 255 }, backdrop);
    }

    [Fact]
    public void HalfAlphaMixesWithBackdropAndUnpremultipliesOverTransparency()
    {
        // Pixel 1: black multiplied at half strength onto opaque white. Pixel 2: premultiplied (100,50,0,128) onto
        // nothing, which comes back straight with half its own alpha.
        byte[] backdrop = [255, 255, 255, 255, 0, 0, 0, 0];
        Compositor.CompositeInPlace(backdrop, [0, 0, 0, 255, 100, 50, 0, 128], BlendMode.Multiply, 0.5f);
        Assert.Equal(new byte[] { 128, 128, 128, 255, 199, 100, 0, 64 }, backdrop);
    }

    [Fact]
    public void MediaTypesNormalizeAliasesAndParameters()
    {
        Assert.Equal("audio/wav", MediaTypes.Normalize(" Audio/X-WAV; codecs=1"));
        Assert.Equal("audio/mp4", MediaTypes.Normalize("audio/x-m4a"));
        Assert.Equal(".mp3", MediaTypes.ExtensionFor("audio/mp3"));
        Assert.Equal("application/x-unknown", MediaTypes.Normalize("application/x-unknown;a=b"));
        Assert.Equal("", MediaTypes.ExtensionFor("application/x-unknown"));
    }
}
