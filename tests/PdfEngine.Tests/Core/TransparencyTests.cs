using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;
using Xunit;
using static PdfEngine.Tests.Core.TestPdf;

namespace PdfEngine.Tests.Core;

public class TransparencyTests
{
    private static readonly Matrix Base72 = new(1, 0, 0, -1, 0, 100);

    private static RecordingDevice Render(string content, string resources, params string[] extra)
    {
        var device = new RecordingDevice();
        PageRenderer.Render(Page(content, $"/Resources << {resources} >>", "", extra), device, new RenderOptions());
        return device;
    }

    // A 10x10 cell scaled by 2, with a red square in its lower-left quarter.
    private static readonly string Tiling = Stream("/PatternType 1 /PaintType 1 /TilingType 1 /BBox [0 0 10 10] /XStep 10 /YStep 10 /Matrix [2 0 0 2 0 0]", "1 0 0 rg 0 0 5 5 re f");

    [Fact]
    public void TilingPatternFillRendersOneCellAtDeviceResolution()
    {
        var device = Render("/Pattern cs /P scn 0 0 50 50 re f", "/Pattern << /P 5 0 R >>", Tiling);
        Assert.Equal(["BeginPage", "CreateOffscreen", "FillTiled", "EndPage"], device.Names);
        var cell = device.Offscreens.Single();
        Assert.Equal((20, 20), (cell.Width, cell.Height));
        // Pattern space to tile pixels: scaled by 2 and flipped so the cell's top row comes first.
        Assert.Equal(new Matrix(2, 0, 0, -2, 0, 20), cell.Named("FillPath").Single().Args[1]);
        var fill = device.Calls[2].Args;
        Assert.Equal([Base72, FillRule.NonZeroWinding], fill[1..3]);
        Assert.Equal((20, 20), (((RenderImage)fill[3]!).Width, ((RenderImage)fill[3]!).Height));
        // Tile pixel (0, 0) is pattern (0, 10), page (0, 20), device (0, 80).
        Assert.Equal(new Matrix(1, 0, 0, 1, 0, 80), fill[4]);
    }

    [Fact]
    public void PatternStrokeFillsTheDeviceInsideTheStrokeClip()
    {
        var device = Render("3 w /Pattern CS /P SCN 0 0 m 10 10 l S", "/Pattern << /P 5 0 R >>", Tiling);
        Assert.Equal(["BeginPage", "Save", "ClipToStroke", "CreateOffscreen", "FillTiled", "Restore", "EndPage"], device.Names);
        Assert.Equal(3, ((StrokeStyle)device.Calls[2].Args[2]!).LineWidth);
        var fill = device.Calls[4].Args;
        Assert.Equal([0.0, 0, 200, 0, 200, 100, 0, 100], ((PdfPath)fill[0]!).Data);
        Assert.Equal(Matrix.Identity, fill[1]);
    }

    [Fact]
    public void LuminositySoftMaskIsPushedAtGsAndPoppedByQ()
    {
        var device = Render("q /GS gs 0 0 10 10 re f Q 0 0 5 5 re f", "/ExtGState << /GS << /SMask << /S /Luminosity /G 5 0 R /BC [1] >> >> >>",
            Stream("/Subtype /Form /BBox [0 0 10 10] /Group << /S /Transparency /CS /DeviceGray >>", "0 0 1 1 re f"));
        Assert.Equal(["BeginPage", "Save", "CreateOffscreen", "PushSoftMask", "FillPath", "Restore", "FillPath", "EndPage"], device.Names);
        Assert.Equal(["Save", "Clip", "FillPath", "Restore", "ToImage", "Dispose"], device.Offscreens.Single().Names);
        // Nothing drawn (the recording offscreen is blank) leaves the white backdrop: the mask lets everything through.
        var mask = (RenderImage)device.Calls[3].Args[0]!;
        Assert.Equal((200, 100), (mask.Width, mask.Height));
        Assert.All(mask.Pixels, b => Assert.Equal(255, b));
    }

    [Fact]
    public void ImageAndGroupUnderMultiplyGoThroughCompositeImage()
    {
        var device = Render("/GS gs /Im Do /Fm Do", "/ExtGState << /GS << /BM [/Unknown /Multiply] /ca 0.5 >> >> /XObject << /Im 5 0 R /Fm 6 0 R >>",
            Stream("/Subtype /Image /Width 1 /Height 1 /ColorSpace /DeviceGray /BitsPerComponent 8", "\x80"),
            Stream("/Subtype /Form /BBox [0 0 10 10] /Group << /S /Transparency >>", "0 0 1 1 re f"));
        Assert.Equal(["BeginPage", "CompositeImage", "Save", "Clip", "CreateOffscreen", "CompositeImage", "Restore", "EndPage"], device.Names);
        Assert.Equal([Base72, BlendMode.Multiply, 0.5f], device.Calls[1].Args[1..]);
        // The group is drawn at full alpha offscreen and comes back as one page-sized image.
        Assert.Equal(1f, device.Offscreens.Single().Named("FillPath").Single().Args[4]);
        Assert.Equal([new Matrix(200, 0, 0, -100, 0, 100), BlendMode.Multiply, 0.5f], device.Calls[5].Args[1..]);
    }

    [Fact]
    public void RadialShadingIsEvaluatedPerPixelWithoutExtend()
    {
        var device = Render("/Sh sh", "/Shading << /Sh << /ShadingType 3 /ColorSpace /DeviceGray /Coords [100 50 0 100 50 50] " +
            "/Function << /FunctionType 2 /Domain [0 1] /C0 [0] /C1 [1] /N 1 >> >> >>");
        Assert.Equal(["BeginPage", "Save", "DrawImage", "Restore", "EndPage"], device.Names);
        var image = (RenderImage)device.Calls[2].Args[0]!;
        byte Px(int x, int y, int c) => image.Pixels[(y * 200 + x) * 4 + c];
        // 10.5 px from the centre is a fifth of the way out; beyond radius 50 nothing is painted.
        Assert.InRange(Px(110, 49, 0), 52, 56);
        Assert.Equal(255, Px(110, 49, 3));
        Assert.Equal(0, Px(151, 49, 3));
    }
}
