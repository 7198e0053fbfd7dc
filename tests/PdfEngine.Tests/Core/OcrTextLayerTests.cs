using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Ocr;
using PdfEngine.Core.Rendering;
using Xunit;
using static PdfEngine.Tests.Core.TestPdf;

namespace PdfEngine.Tests.Core;

public class OcrTextLayerTests
{
    [Fact]
    public void Apply_OnRenderedRotatedPage_SurvivesSaveAndLoad()
    {
        // The old content leaves a red fill colour and a scaled matrix behind; a font named OcrF already exists.
        var page = Page("1 0 0 rg 10 10 50 20 re f 3 0 0 3 0 0 cm", "/Rotate 90 /Resources << /Font << /OcrF << /Type /Font /Subtype /Type1 /BaseFont /Courier >> >> >>");
        var before = new RecordingDevice();
        var baseMatrix = PageRenderer.Render(page, before, new RenderOptions { Dpi = 144 }).BaseMatrix;
        List<OcrWord> words =
        [
            new("Hello", 20, 30, 60, 16), new("", 1, 1, 5, 5), new("x", 1, 1, 0, 5),
            new("Grüße€(Ā)", 100, 200, 80, 20),
        ];

        Assert.Equal(2, OcrTextLayer.Apply(page.Document, page, words, baseMatrix));

        var loaded = PdfDocument.Load(page.Document.Save()).GetPage(0);
        string content = Encoding.Latin1.GetString(loaded.GetContentBytes());
        Assert.StartsWith("q\n1 0 0 rg 10 10 50 20 re f 3 0 0 3 0 0 cm\nQ\nBT\n/OcrF1 1 Tf\n3 Tr\n", content);
        Assert.Contains("(Gr\u00FC\u00DFe\u0080\\(?\\)) Tj", content);
        Assert.Equal("Helvetica", loaded.Resources.GetDict("Font")!.GetDict("OcrF1")!.GetName("BaseFont"));
        Assert.Equal("Courier", loaded.Resources.GetDict("Font")!.GetDict("OcrF")!.GetName("BaseFont"));

        var tm = Regex.Match(content, @"(\S+) (\S+) (\S+) (\S+) (\S+) (\S+) Tm \(Hello\)").Groups.Values.Skip(1)
            .Select(g => double.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();
        var text = new Matrix(tm[0], tm[1], tm[2], tm[3], tm[4], tm[5]).Multiply(baseMatrix);
        // Origin on the box's bottom-left; the end of "Hello" (2.278 em of Helvetica) on its bottom-right; one em up to its top.
        AssertNear((20, 46), text.Transform(0, 0));
        AssertNear((80, 46), text.Transform(2.278, 0));
        AssertNear((20, 30), text.Transform(0, 1));

        // Drawn again, the old content paints the same, now inside one save level, and the text paints nothing.
        var after = new RecordingDevice();
        PageRenderer.Render(loaded, after, new RenderOptions { Dpi = 144 });
        Assert.Equal(["BeginPage", "Save", "FillPath", "Restore", "EndPage"], after.Names);
        var (was, now) = (before.Named("FillPath").Single().Args, after.Named("FillPath").Single().Args);
        Assert.Equal(((PdfPath)was[0]!).Data, ((PdfPath)now[0]!).Data);
        Assert.Equal(was[1..], now[1..]);
    }

    private static void AssertNear((double X, double Y) expected, (double X, double Y) actual)
    {
        Assert.Equal(expected.X, actual.X, 0.01);
        Assert.Equal(expected.Y, actual.Y, 0.01);
    }
}
