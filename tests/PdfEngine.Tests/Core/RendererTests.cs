using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;
using Xunit;
using static PdfEngine.Tests.Core.TestPdf;

namespace PdfEngine.Tests.Core;

public class RendererTests
{
    /// <summary>
    /// At the default 72 dpi there is one pixel per point, with y flipped about the 100 pt page
    /// height.
    /// </summary>
    private static readonly Matrix Base72 = new(1, 0, 0, -1, 0, 100);

    private static RecordingDevice Render(PdfEngine.Core.Document.PdfPage page, string ocEvent = "View")
    {
        var device = new RecordingDevice();
        PageRenderer.Render(page, device, new RenderOptions { OptionalContentEvent = ocEvent });
        return device;
    }

    [Fact]
    public void RotatedPageRendersPathsAt144Dpi()
    {
        var page = Page("q 1 0 0 rg 10 10 50 20 re f 0 0 1 RG 2 w 0 0 m 100 50 l S Q", "/Rotate -270");
        var device = new RecordingDevice();
        var result = PageRenderer.Render(page, device, new RenderOptions { Dpi = 144 });

        // -270 is 90 clockwise: the 200x100 pt page becomes 200x400 px and its top-left corner the top-right.
        Assert.Equal(new Matrix(0, 2, 2, 0, 0, 0), result.BaseMatrix);
        Assert.Equal(["BeginPage", "Save", "FillPath", "StrokePath", "Restore", "EndPage"], device.Names);
        // BeginPage receives the rotated size, 200 by 400.
        Assert.Equal([200, 400, new RgbColor(1, 1, 1)], device.Calls[0].Args);
        var fill = device.Calls[2].Args;
        // Path data stays in user space; only the matrix carries the rotation and scale.
        Assert.Equal([10.0, 10, 60, 10, 60, 30, 10, 30], ((PdfPath)fill[0]!).Data);
        Assert.Equal([result.BaseMatrix, FillRule.NonZeroWinding, new RgbColor(1, 0, 0), 1f], fill[1..]);
        var stroke = device.Calls[3].Args;
        Assert.Equal(2, ((StrokeStyle)stroke[2]!).LineWidth);
        Assert.Equal(new RgbColor(0, 0, 1), stroke[3]);

        // After h and re the current point is the subpath's start, and a segment begins a new subpath there.
        var paths = Render(Page("10 10 m 100 10 l 100 100 l h 10 200 l S 150 150 50 50 re 150 280 l S")).Named("StrokePath")
            .Select(c => (PdfPath)c.Args[0]!).ToList();
        var (m, l, z) = (PathCommand.MoveTo, PathCommand.LineTo, PathCommand.Close);
        Assert.Equal([m, l, l, z, m, l], paths[0].Commands);
        // Skip(6) passes the three points before h. The close has no data, and the l after it
        // starts from (10,10).
        Assert.Equal([10.0, 10, 10, 200], paths[0].Data.Skip(6));
        Assert.Equal([m, l, l, l, z, m, l], paths[1].Commands);
        // re adds four points (eight values) before its close; the l then starts again at
        // (150,150).
        Assert.Equal([150.0, 150, 150, 280], paths[1].Data.Skip(8));
    }

    [Fact]
    public void ClipAppliesAtPaintingAndSaveLevelsBalance()
    {
        // The stray Q is ignored and the q left open is closed at the end.
        var device = Render(Page("q 0 0 100 50 re W* n q 0.5 g 0 0 10 10 re f Q Q Q q 1 0 0 1 5 5 cm"));
        // Clip is recorded at the n that ends the path, with W*'s even-odd rule. The last q, which
        // holds only a cm, still gets its Save and a closing Restore.
        Assert.Equal(["BeginPage", "Save", "Clip", "Save", "FillPath", "Restore", "Restore", "Save", "Restore", "EndPage"], device.Names);
        Assert.Equal(FillRule.EvenOdd, device.Calls[2].Args[2]);
        Assert.Equal(new RgbColor(0.5f, 0.5f, 0.5f), device.Calls[4].Args[3]);
    }

    [Fact]
    public void ImageGoesThroughDecodeAndSoftMask()
    {
        var page = Page("q 20 0 0 10 5 5 cm /Im Do Q", "/Resources << /XObject << /Im 5 0 R >> >>", "",
            Stream("/Subtype /Image /Width 2 /Height 1 /ColorSpace /DeviceGray /BitsPerComponent 8 /Decode [1 0] /SMask 6 0 R /Filter /AHx", "00FF>"),
            Stream("/Subtype /Image /Width 2 /Height 1 /ColorSpace /DeviceGray /BitsPerComponent 8 /Filter /AHx", "FF80>"));
        var draw = Render(page).Named("DrawImage").Single().Args;
        var image = (RenderImage)draw[0]!;
        // Decode [1 0] turns 00 white and FF black; the second pixel is half covered, premultiplied.
        Assert.Equal(new byte[] { 255, 255, 255, 255, 0, 0, 0, 128 }, image.Pixels);
        // The image's unit square is mapped by the cm first and then by the page base.
        Assert.Equal(new Matrix(20, 0, 0, 10, 5, 5).Multiply(Base72), draw[1]);
    }

    [Fact]
    public void InlineStencilTakesFillColourAndReadingResumesAfterEIAndJunk()
    {
        // A stray ], a lineto with no path and an unterminated string must neither stop the page
        // nor throw.
        var device = Render(Page("1 0 0 rg ] BI /W 8 /H 1 /IM true ID \x0F EI 0 0 1 1 re f 5 5 l (unterminated"));
        Assert.Equal(["BeginPage", "DrawImage", "FillPath", "EndPage"], device.Names);
        var pixels = ((RenderImage)device.Calls[1].Args[0]!).Pixels;
        // Samples 0000 1111: the zeros are painted red.
        Assert.Equal(new byte[] { 0, 0, 255, 255 }, pixels[..4]);
        // Bytes are B, G, R, A, so red reads 0, 0, 255. Bytes 16 to 20 hold the fifth sample, a
        // one, which stays transparent.
        Assert.Equal(new byte[] { 0, 0, 0, 0 }, pixels[16..20]);
    }

    [Fact]
    public void FormRunsWithMatrixAndBBoxClipAndDoesNotRecurse()
    {
        var page = Page("/Fm Do", "/Resources << /XObject << /Fm 5 0 R >> >>", "",
            Stream("/Subtype /Form /BBox [0 0 10 10] /Matrix [2 0 0 2 10 10] /Resources << /XObject << /Fm 5 0 R >> >>", "0 0 5 5 re f /Fm Do"));
        var device = Render(page);
        // The nested "/Fm Do" names the form itself and is skipped, so there is only one FillPath.
        Assert.Equal(["BeginPage", "Save", "Clip", "FillPath", "Restore", "EndPage"], device.Names);
        var formToDevice = new Matrix(2, 0, 0, 2, 10, 10).Multiply(Base72);
        // The clip and the fill share the form's matrix because the BBox clip is given in form
        // space.
        Assert.Equal(formToDevice, device.Calls[2].Args[1]);
        Assert.Equal(formToDevice, device.Calls[3].Args[1]);
    }

    [Fact]
    public void AnnotationsFollowFlagsForPrintAndFitTheirRect()
    {
        const string ap = "/Subtype /Form /BBox [0 0 10 10]";
        // F 4 is printable, F 6 is printable but hidden, and an annotation with no F is not
        // printed.
        var page = Page("", "/Annots [<< /Subtype /Square /Rect [50 50 70 60] /F 4 /AP << /N << /On 5 0 R /Off 6 0 R >> >> /AS /On >>"
                            + " << /Rect [0 0 10 10] /AP << /N 6 0 R >> >> << /Rect [0 0 10 10] /F 6 /AP << /N 6 0 R >> >>]", "",
            Stream(ap, "0 0 1 1 re f"), Stream(ap, "0 0 2 2 re f"));
        var fills = Render(page, "Print").Named("FillPath").ToList();
        // Only the printable, not hidden one, in its /On state, with BBox scaled onto Rect.
        Assert.Equal([0.0, 0, 1, 0, 1, 1, 0, 1], ((PdfPath)Assert.Single(fills).Args[0]!).Data);
        // A 20x10 Rect over a 10x10 BBox gives a scale of 2 by 1, moved to (50,50).
        Assert.Equal(new Matrix(2, 0, 0, 1, 50, 50).Multiply(Base72), fills[0].Args[1]);
        // For viewing the print flag does not matter, but the hidden annotation is still skipped,
        // leaving two of the three.
        Assert.Equal(2, Render(page, "View").Named("FillPath").Count());
    }

    [Fact]
    public void OptionalContentFollowsDefaultConfigUsageAndMembership()
    {
        var page = Page("/OC /L1 BDC 0 0 1 1 re f EMC /OC /L2 BDC 0 0 2 2 re f EMC /OC /M BDC 0 0 3 3 re f EMC /Img Do",
            "/Resources << /Properties << /L1 5 0 R /L2 6 0 R /M 7 0 R >> /XObject << /Img 8 0 R >> >>",
            "/OCProperties << /OCGs [5 0 R 6 0 R] /D << /OFF [5 0 R] /AS [<< /Event /Print /Category [/Print] /OCGs [6 0 R] >>] >> >>",
            "<< /Type /OCG /Name (L1) >>", "<< /Type /OCG /Name (L2) /Usage << /Print << /PrintState /OFF >> >> >>",
            "<< /Type /OCMD /OCGs [5 0 R] /P /AllOff >>",
            Stream("/Subtype /Image /Width 1 /Height 1 /ColorSpace /DeviceGray /BitsPerComponent 8 /OC 5 0 R /Filter /AHx", "00>"));
        // Data[4] is the x of the third corner of a square drawn from the origin, which is its
        // size.
        static double[] Sizes(RecordingDevice d) => [.. d.Named("FillPath").Select(c => ((PdfPath)c.Args[0]!).Data[4])];
        // L1 is off, L2 is off only for printing, and the membership shows when all of L1 is off.
        var view = Render(page);
        Assert.Equal([2.0, 3], Sizes(view));
        // The image is marked with L1, which is off.
        Assert.Empty(view.Named("DrawImage"));
        // For printing, L2's usage turns it off as well, leaving only M.
        Assert.Equal([3.0], Sizes(Render(page, "Print")));
    }

    [Fact]
    public void SeparationDeviceNAndIndexedColoursMapThroughTheirAlternates()
    {
        var page = Page("/S cs 0.5 sc 0 0 1 1 re f /N cs 0.25 sc 0 0 1 1 re f /I cs 1 sc 0 0 1 1 re f",
            "/Resources << /ColorSpace << /S [/Separation /Spot /DeviceRGB << /FunctionType 2 /Domain [0 1] /C0 [1 1 1] /C1 [1 0 0] /N 1 >>]"
            + " /N [/DeviceN [/A] /DeviceGray 5 0 R] /I [/Indexed /DeviceRGB 1 <FF000000FF00>] >> >>", "",
            Stream("/FunctionType 4 /Domain [0 1] /Range [0 1]", "{ 1 exch sub dup 0 gt { } { pop 0 } ifelse }"));
        // Separation at 0.5 lies halfway between C0 and C1: (1, 0.5, 0.5). DeviceN 0.25 through 1
        // - x gives 0.75 grey. Index 1 picks the second palette entry, green.
        Assert.Equal([new RgbColor(1, 0.5f, 0.5f), new RgbColor(0.75f, 0.75f, 0.75f), new RgbColor(0, 1, 0)],
            Render(page).Named("FillPath").Select(c => c.Args[3]));
    }
}
