/*
 * Builds small PDFs byte by byte in memory, loads them with PdfDocument and checks pages,
 * inherited attributes, cross-reference tables and streams, object streams, stream filters,
 * failure messages, incremental updates and page appending. The nested Builder writes objects and
 * records where each starts. Each Xref call emits a classic table covering only the objects
 * written since the previous call, so calling it twice gives an incremental update whose /Prev
 * points back at the first table. Helpers compress stream data with zlib and read decoded bytes
 * back as Latin-1 text.
 */
using System.IO.Compression;
using System.Text;
using PdfEngine.Core;
using PdfEngine.Core.Document;
using Xunit;

namespace PdfEngine.Tests.Core;

public class DocumentTests
{
    // Writes numbered objects and xref sections; each Xref call ends one (possibly incremental) revision.
    private sealed class Builder
    {
        private readonly MemoryStream _out = new();
        /// <summary>
        /// Maps object number to the byte offset of its "obj" line, sorted so the table lists
        /// objects in ascending order.
        /// </summary>
        private readonly SortedDictionary<int, long> _offsets = [];
        public Builder(string header = "%PDF-1.7\n") => Raw(header);
        public Builder Raw(string s) { _out.Write(Encoding.Latin1.GetBytes(s)); return this; }
        public Builder Obj(int num, string body, byte[]? stream = null)
        {
            _offsets[num] = _out.Position;
            Raw($"{num} 0 obj\n{body}");
            if (stream != null) { Raw($"\nstream\n"); _out.Write(stream); Raw("\nendstream"); }
            return Raw("\nendobj\n");
        }
        public long Xref(string trailer)
        {
            long x = _out.Position;
            Raw("xref\n");
            // Each object gets its own one-entry subsection, so numbers need not be contiguous;
            // each entry is 20 bytes, e.g. offset 9 gives "0000000009 00000 n \n".
            foreach (var (n, o) in _offsets) Raw($"{n} 1\n{o:D10} 00000 n \n");
            // Clearing here makes the next Xref list only objects written afterwards, which is
            // what an incremental section holds.
            _offsets.Clear();
            // startxref gives the offset of the "xref" keyword, the same value returned for use as
            // /Prev.
            Raw($"trailer\n<< {trailer} >>\nstartxref\n{x}\n%%EOF\n");
            return x;
        }
        public long Position => _out.Position;
        public byte[] Bytes => _out.ToArray();
    }

    private static byte[] Zip(byte[] data)
    {
        var ms = new MemoryStream();
        // The ZLibStream must be disposed before ToArray so its final block and checksum are
        // written; zlib framing is what FlateDecode expects.
        using (var z = new ZLibStream(ms, CompressionLevel.Optimal)) z.Write(data);
        return ms.ToArray();
    }

    private static string Text(byte[] b) => Encoding.Latin1.GetString(b);

    // Two pages under a root that gives MediaBox, CropBox (partly outside the media box) and a negative Rotate.
    private static Builder TwoPages(string content1 = "BT (one) Tj ET")
    {
        var b = new Builder();
        b.Obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
        // CropBox reaches past the 600 by 800 media box on two sides; the first page is expected
        // to report it clipped to 10,10,600,700.
        b.Obj(2, "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 /MediaBox [0 0 600 800] /CropBox [10 10 700 700] /Rotate -90 /Resources 7 0 R >>");
        b.Obj(3, "<< /Type /Page /Parent 2 0 R /Contents 5 0 R >>");
        // This page's own 300 by 400 MediaBox clips the inherited crop box to 290 by 390.
        b.Obj(4, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 400] /Rotate 180 /Contents [6 0 R 5 0 R] >>");
        var z = Zip(Encoding.Latin1.GetBytes(content1));
        b.Obj(5, $"<< /Length {z.Length} /Filter /FlateDecode >>", z);
        // The declared Length of 99 exceeds the three stored bytes, yet the content is expected
        // back as "q Q".
        b.Obj(6, "<< /Length 99 >>", "q Q"u8.ToArray());
        b.Obj(7, "<< /Font << /F1 << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >>");
        // A hex string starting with the UTF-16BE byte-order mark FE FF, which the Title property
        // reads back.
        b.Obj(8, "<< /Title <FEFF00500072006F006A0065006B0074> >>");
        return b;
    }

    [Fact]
    public void ClassicXref_ReadsPagesWithInheritedAttributes()
    {
        var b = TwoPages();
        b.Xref("/Size 9 /Root 1 0 R /Info 8 0 R");
        var doc = PdfDocument.Load(b.Bytes);

        Assert.Equal(2, doc.PageCount);
        Assert.Equal("Projekt", doc.Title);
        var p0 = doc.GetPage(0);
        Assert.Equal((10d, 10d, 600d, 700d), (p0.CropBox.X1, p0.CropBox.Y1, p0.CropBox.X2, p0.CropBox.Y2));
        Assert.Equal(-90, p0.Rotate);
        Assert.Equal("BT (one) Tj ET", Text(p0.GetContentBytes()));
        Assert.Equal("Helvetica", p0.Resources.GetDict("Font")?.GetDict("F1")?.GetName("BaseFont"));
        var p1 = doc.GetPage(1);
        // The page's own MediaBox clips the inherited CropBox; its own Rotate overrides the parent's.
        Assert.Equal((290d, 390d, 180), (p1.CropBox.Width, p1.CropBox.Height, p1.Rotate));
        // The entries of a Contents array are joined in order with a newline between streams.
        Assert.Equal("q Q\nBT (one) Tj ET", Text(p1.GetContentBytes()));
    }

    [Fact]
    public void XrefStreamAndObjectStream_AreRead()
    {
        var b = new Builder();
        string[] objs = ["<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", "<< /Type /Page /MediaBox [0 0 200 100] /Contents 5 0 R >>"];
        // Object-stream header: pairs of object number and offset relative to /First; the objects
        // are joined by single spaces, so object 2 starts one byte after object 1 ends.
        string header = $"1 0 2 {objs[0].Length + 1} 3 {objs[0].Length + objs[1].Length + 2}\n";
        var z = Zip(Encoding.Latin1.GetBytes(header + string.Join(" ", objs)));
        b.Obj(4, $"<< /Type /ObjStm /N 3 /First {header.Length} /Length {z.Length} /Filter /FlateDecode >>", z);
        long off5 = b.Position;
        b.Obj(5, "<< /Length 3 >>", "0 g"u8.ToArray());
        long xref = b.Position;
        // Cross-reference stream rows follow /W [1 4 1]: a type byte, a four-byte big-endian field
        // and a one-byte field.
        static byte[] Row(int type, long f2, int f3) => [(byte)type, (byte)(f2 >> 24), (byte)(f2 >> 16), (byte)(f2 >> 8), (byte)f2, (byte)f3];
        // Rows for objects 0 to 6: 0 is free, 1 to 3 sit at indices 0 to 2 inside object stream 4,
        // 4 is at offset 9 just after the nine-byte header, 5 and 6 are at their recorded offsets.
        byte[][] rows = [Row(0, 0, 255), Row(2, 4, 0), Row(2, 4, 1), Row(2, 4, 2), Row(1, 9, 0), Row(1, off5, 0), Row(1, xref, 0)];
        // PNG "Up" predictor: each row stores its difference from the row above.
        var raw = new List<byte>();
        // Starts zeroed, so the first row is stored unchanged; the byte subtraction wraps modulo
        // 256.
        var prev = new byte[6];
        foreach (var row in rows)
        {
            // Each row is prefixed with PNG filter type 2 (Up), as Predictor 12 with /Columns 6
            // requires.
            raw.Add(2);
            for (int i = 0; i < 6; i++) raw.Add((byte)(row[i] - prev[i]));
            prev = row;
        }
        var xz = Zip([.. raw]);
        b.Obj(6, $"<< /Type /XRef /Size 7 /W [1 4 1] /Root 1 0 R /Filter /FlateDecode /DecodeParms << /Predictor 12 /Columns 6 >> /Length {xz.Length} >>", xz);
        // No classic table is written; startxref points straight at the cross-reference stream
        // object.
        b.Raw($"startxref\n{xref}\n%%EOF\n");

        var doc = PdfDocument.Load(b.Bytes);
        Assert.Equal(1, doc.PageCount);
        // The page has no CropBox, so it defaults to the 200-wide MediaBox.
        Assert.Equal(200, doc.GetPage(0).CropBox.Width);
        Assert.Equal("0 g", Text(doc.GetPage(0).GetContentBytes()));
    }

    /// <summary>
    /// RunLength: length byte 1 copies the next two bytes, 254 repeats the next byte 257 - 254 = 3
    /// times, and 128 ends the data; in ASCII85, z stands for four zero bytes.
    /// </summary>
    [Theory]
    [InlineData("/ASCIIHexDecode", "48 69>", "Hi")]
    [InlineData("/ASCII85Decode", "9jqo^z~>", "Man \0\0\0\0")]
    [InlineData("/RunLengthDecode", "\u0001ab\u00FEc\u0080", "abccc")]
    [InlineData("/LZWDecode", "\u0080\u000B\u0060\u0050\u0022\u000C\u000C\u0085\u0001", "-----A---B")]
    [InlineData("[/ASCIIHexDecode /DCTDecode]", "FFD8>", "\u00FF\u00D8")]
    public void Filters_Decode(string filter, string raw, string expected)
    {
        var b = new Builder().Obj(1, "<< /Type /Catalog /Pages 2 0 R /Data 3 0 R >>").Obj(2, "<< /Type /Pages /Kids [] /Count 0 >>");
        // Object 3 carries no /Length, so the stream's end has to be found without one.
        b.Obj(3, $"<< /Filter {filter} >>", Encoding.Latin1.GetBytes(raw)).Xref("/Root 1 0 R");
        var stream = PdfDocument.Load(b.Bytes).Catalog.GetStream("Data")!;
        Assert.Equal(expected, Text(stream.GetDecodedData(out var left, out _)));
        // Decoding stops at DCTDecode, which is reported through left instead of being applied, so
        // the output is the hex stage's two bytes.
        Assert.Equal(filter.Contains("DCT") ? "DCTDecode" : null, left);
    }

    [Theory]
    [InlineData("nothing", "not a PDF")]
    [InlineData("truncated", "truncated")]
    [InlineData("encrypted", "encrypted PDFs are not supported")]
    [InlineData("loop", "loops")]
    public void BrokenInput_FailsWithPdfException(string kind, string message)
    {
        // Only the header differs for "nothing"; the body after it is a well-formed file.
        var b = kind == "nothing" ? new Builder("%!PS-Adobe\n") : new Builder();
        b.Obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
        // For "loop", object 2 lists object 3 as a kid and 3 lists 2, a cycle in the page tree.
        b.Obj(2, kind == "loop" ? "<< /Type /Pages /Kids [3 0 R] /Count 1 >>" : "<< /Type /Pages /Kids [] /Count 0 >>");
        b.Obj(3, "<< /Type /Pages /Kids [2 0 R] /Count 1 >>");
        // x is the offset of "xref"; keeping x + 30 bytes covers the 5-byte keyword line, the
        // 4-byte subsection line, one 20-byte entry and one byte of the next subsection.
        long x = b.Xref("/Root 1 0 R" + (kind == "encrypted" ? " /Encrypt << /Filter /Standard >>" : ""));
        var bytes = b.Bytes;
        // The file ends inside the xref table; only the startxref pointer survives from its tail.
        if (kind == "truncated") bytes = [.. bytes[..(int)(x + 30)], .. Encoding.Latin1.GetBytes($"\nstartxref\n{x}\n%%EOF")];
        var e = Assert.Throws<PdfException>(() => PdfDocument.Load(bytes));
        Assert.Contains(message, e.Message);
    }

    [Fact]
    public void IncrementalUpdate_LaterSectionWins()
    {
        var b = TwoPages();
        // first is the offset of the original table, which the update's trailer names as /Prev.
        long first = b.Xref("/Size 9 /Root 1 0 R");
        // Only object 3 is rewritten; since Xref cleared the offsets, the second table lists just
        // this object.
        b.Obj(3, "<< /Type /Page /Parent 2 0 R /Contents 6 0 R /Rotate 270 >>");
        b.Xref($"/Size 9 /Root 1 0 R /Prev {first}");
        var page = PdfDocument.Load(b.Bytes).GetPage(0);
        Assert.Equal((270, "q Q"), (page.Rotate, Text(page.GetContentBytes())));
    }

    [Fact]
    public void AppendPages_SaveAndLoadBack_KeepsPages()
    {
        var b1 = TwoPages();
        b1.Xref("/Size 9 /Root 1 0 R /Info 8 0 R");
        var b2 = TwoPages("0 0 1 rg");
        b2.Xref("/Size 9 /Root 1 0 R");
        var combined = PdfDocument.Create();
        combined.AppendPages(PdfDocument.Load(b1.Bytes));
        combined.AppendPages(PdfDocument.Load(b2.Bytes));

        // Reloading the saved bytes checks that the copied pages survive serialization, not only
        // the in-memory document.
        var doc = PdfDocument.Load(combined.Save());
        Assert.Equal(4, doc.PageCount);
        var pages = Enumerable.Range(0, 4).Select(doc.GetPage).ToList();
        // Rotate and CropBox, inherited from each source's Pages node, must end up on the copied
        // pages: -90 with width 590 for the first page of each source, 180 with 290 for the
        // second.
        Assert.Equal([-90, 180, -90, 180], pages.Select(p => p.Rotate));
        Assert.Equal([590d, 290d, 590d, 290d], pages.Select(p => p.CropBox.Width));
        Assert.Equal("0 0 1 rg", Text(pages[2].GetContentBytes()));
        Assert.Equal("q Q\nBT (one) Tj ET", Text(pages[1].GetContentBytes()));
        // Resources shared by both pages of one source stay one object.
        Assert.Equal(((PdfReference)pages[0].Dictionary["Resources"]!).Number, ((PdfReference)pages[1].Dictionary["Resources"]!).Number);
        Assert.Equal("Helvetica", pages[3].Resources.GetDict("Font")?.GetDict("F1")?.GetName("BaseFont"));
    }
}
