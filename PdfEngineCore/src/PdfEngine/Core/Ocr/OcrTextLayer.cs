using System.Globalization;
using System.Text;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Ocr;

/// <summary>A recognized word and its box in device pixels of the rendered page (top-left origin).</summary>
public sealed record OcrWord(string Text, double X, double Y, double Width, double Height);

/// <summary>Installs recognized words as invisible, selectable text over a page.</summary>
public static class OcrTextLayer
{
    private static readonly Encoding s_winAnsi =
        CodePagesEncodingProvider.Instance.GetEncoding(1252, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback)!;

    // Helvetica's advance widths (1/1000 em) for codes 32..126; the font is one of the standard 14, so no
    // metrics are embedded and these are what every viewer uses.
    private static readonly short[] s_helveticaWidths =
    [
        278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
        556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
        1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
        667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
        333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
        556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584,
    ];

    // Codes outside 32..126 (accented letters, punctuation of the WinAnsi upper half) count as an average letter.
    private const int OtherWidth = 556;

    /// <summary>
    /// Maps each word box through the inverse of <paramref name="baseMatrix"/> (user space to device pixels) and
    /// appends invisible text (render mode 3) in Helvetica, each word on its box's bottom edge and stretched along
    /// it to the box width. Words without text or with an empty box are skipped.
    /// </summary>
    /// <returns>The number of words installed.</returns>
    public static int Apply(PdfDocument doc, PdfPage page, List<OcrWord> words, Matrix baseMatrix)
    {
        var toUser = baseMatrix.Invert();
        var fonts = page.Resources.GetDict("Font");
        string font = "OcrF";
        for (int n = 1; fonts?.ContainsKey(font) == true; n++) font = "OcrF" + n;

        var text = new StringBuilder($"BT\n/{font} 1 Tf\n3 Tr\n");
        int count = 0;
        foreach (var w in words)
        {
            if (string.IsNullOrWhiteSpace(w.Text) || !(w.Width > 0 && w.Height > 0)) continue;
            // The box's bottom-left, bottom-right and top-left corners give the baseline and the up direction,
            // which keeps the text on its line on rotated pages too.
            var (x0, y0) = toUser.Transform(w.X, w.Y + w.Height);
            var (x1, y1) = toUser.Transform(w.X + w.Width, w.Y + w.Height);
            var (x2, y2) = toUser.Transform(w.X, w.Y);
            var encoded = s_winAnsi.GetBytes(w.Text);
            // Advance at size 1 in text space; the matrix stretches it to the baseline's length, one em to the box height.
            double advance = encoded.Sum(b => b is >= 32 and <= 126 ? s_helveticaWidths[b - 32] : OtherWidth) / 1000.0;
            text.Append(string.Join(' ', new[] { (x1 - x0) / advance, (y1 - y0) / advance, x2 - x0, y2 - y0, x0, y0 }
                .Select(v => v.ToString("0.#####", CultureInfo.InvariantCulture))));
            text.Append(" Tm (");
            // Latin-1 chars carry the WinAnsi bytes unchanged into the stream.
            foreach (var b in encoded) text.Append(b is (byte)'(' or (byte)')' or (byte)'\\' ? "\\" : "").Append((char)b);
            text.Append(") Tj\n");
            count++;
        }
        if (count == 0) return 0;
        text.Append("ET\n");

        if (fonts is null) page.Resources["Font"] = fonts = new PdfDictionary();
        fonts[font] = doc.AddObject(new PdfDictionary
        {
            ["Type"] = new PdfName("Font"), ["Subtype"] = new PdfName("Type1"),
            ["BaseFont"] = new PdfName("Helvetica"), ["Encoding"] = new PdfName("WinAnsiEncoding"),
        });

        PdfReference Stream(byte[] data) => doc.AddObject(new PdfStream(new PdfDictionary(), data));
        var contents = new PdfArray();
        var old = page.Dictionary["Contents"];
        // The old content runs inside q/Q so the graphics state it leaves behind cannot move or hide the new text.
        if (old?.Resolve() is PdfStream or PdfArray)
        {
            contents.Add(Stream("q"u8.ToArray()));
            // A shared array is copied rather than extended, so other pages using it keep their content.
            if (old.Resolve() is PdfArray parts) contents.Items.AddRange(parts.Items);
            else contents.Add(old);
            contents.Add(Stream("Q"u8.ToArray()));
        }
        contents.Add(Stream(Encoding.Latin1.GetBytes(text.ToString())));
        page.Dictionary["Contents"] = contents;
        return count;
    }
}
