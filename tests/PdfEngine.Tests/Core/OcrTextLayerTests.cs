using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using PdfEngine.Core;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Ocr;
using Xunit;

namespace PdfEngine.Tests.Core;

public class OcrTextLayerTests
{
    // One 200 x 100 page turned by /Rotate 90, with a red box and a font already named OcrF.
    private static PdfDocument RotatedPage()
    {
        var src = new StringBuilder("%PDF-1.7\n");
        var offsets = new List<int>();
        string[] objs =
        [
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Rotate 90 /Contents 4 0 R " +
            "/Resources << /Font << /OcrF << /Type /Font /Subtype /Type1 /BaseFont /Courier >> >> >> >>",
            "<< /Length 25 >>\nstream\n1 0 0 rg 10 10 50 20 re f\nendstream",
        ];
        foreach (var o in objs) { offsets.Add(src.Length); src.Append($"{offsets.Count} 0 obj\n{o}\nendobj\n"); }
        int xref = src.Length;
        src.Append($"xref\n0 5\n0000000000 65535 f \n{string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n"))}");
        src.Append($"trailer\n<< /Size 5 /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return PdfDocument.Load(Encoding.Latin1.GetBytes(src.ToString()));
    }

    [Fact]
    public void Apply_OnRotatedPage_SurvivesSaveAndLoad()
    {
        var doc = RotatedPage();
        var page = doc.GetPage(0);
        // 144 dpi with the page turned clockwise: user x runs down the device, user y to the right.
        var baseMatrix = new Matrix(0, 2, 2, 0, 0, 0);
        List<OcrWord> words =
        [
            new("Hello", 20, 30, 60, 16), new("", 1, 1, 5, 5), new("x", 1, 1, 0, 5),
            new("Grüße€(Ā)", 100, 200, 80, 20),
        ];

        Assert.Equal(2, OcrTextLayer.Apply(doc, page, words, baseMatrix));

        var loaded = PdfDocument.Load(doc.Save()).GetPage(0);
        string content = Encoding.Latin1.GetString(loaded.GetContentBytes());
        Assert.StartsWith("q\n1 0 0 rg 10 10 50 20 re f\nQ\nBT\n/OcrF1 1 Tf\n3 Tr\n", content);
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
    }

    private static void AssertNear((double X, double Y) expected, (double X, double Y) actual)
    {
        Assert.Equal(expected.X, actual.X, 0.01);
        Assert.Equal(expected.Y, actual.Y, 0.01);
    }
}
