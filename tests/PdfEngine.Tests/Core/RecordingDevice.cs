using System.Text;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Rendering;

namespace PdfEngine.Tests.Core;

/// <summary>Records every device call with its arguments; offscreen devices record into their own list.</summary>
public sealed class RecordingDevice(int width = 0, int height = 0) : IOffscreenDevice
{
    /// <summary>
    /// Args keep the argument order of the device call, so tests index into them by position.
    /// </summary>
    public sealed record Call(string Name, params object?[] Args);

    public List<Call> Calls { get; } = [];
    public List<RecordingDevice> Offscreens { get; } = [];
    /// <summary>
    /// BeginPage overwrites Width and Height, so ToImage matches the page size.
    /// </summary>
    public int Width { get; private set; } = width;
    public int Height { get; private set; } = height;
    public bool SupportsGlyphRuns { get; set; }

    public IEnumerable<Call> Named(string name) => Calls.Where(c => c.Name == name);
    public IEnumerable<string> Names => Calls.Select(c => c.Name);

    public void BeginPage(int widthPx, int heightPx, RgbColor? background)
    {
        (Width, Height) = (widthPx, heightPx);
        Calls.Add(new("BeginPage", widthPx, heightPx, background));
    }

    public void EndPage() => Calls.Add(new("EndPage"));
    public void Save() => Calls.Add(new("Save"));
    public void Restore() => Calls.Add(new("Restore"));
    public void Clip(PdfPath path, in Matrix ctm, FillRule rule) => Calls.Add(new("Clip", path, ctm, rule));
    public void ClipToStroke(PdfPath path, in Matrix ctm, StrokeStyle style) => Calls.Add(new("ClipToStroke", path, ctm, style));
    public void PushSoftMask(RenderImage mask) => Calls.Add(new("PushSoftMask", mask));
    public void FillPath(PdfPath path, in Matrix ctm, FillRule rule, RgbColor color, float alpha) => Calls.Add(new("FillPath", path, ctm, rule, color, alpha));
    public void StrokePath(PdfPath path, in Matrix ctm, StrokeStyle style, RgbColor color, float alpha) => Calls.Add(new("StrokePath", path, ctm, style, color, alpha));
    public void FillGlyph(PdfPath glyph, in Matrix glyphToDevice, RgbColor color, float alpha) => Calls.Add(new("FillGlyph", glyph, glyphToDevice, color, alpha));

    public bool DrawGlyphRun(DeviceFont font, ReadOnlySpan<GlyphPlacement> glyphs, in Matrix textToDevice, RgbColor color, float alpha)
    {
        // ToArray copies the span, because a span cannot be stored past the call.
        Calls.Add(new("DrawGlyphRun", font, glyphs.ToArray(), textToDevice, color, alpha));
        // The call is recorded even when it reports false.
        return SupportsGlyphRuns;
    }

    public void FillTiled(PdfPath path, in Matrix ctm, FillRule rule, RenderImage tile, in Matrix tileToDevice, float alpha) =>
        Calls.Add(new("FillTiled", path, ctm, rule, tile, tileToDevice, alpha));

    public void DrawImage(RenderImage image, in Matrix ctm, float alpha) => Calls.Add(new("DrawImage", image, ctm, alpha));
    public void CompositeImage(RenderImage image, in Matrix ctm, BlendMode mode, float alpha) => Calls.Add(new("CompositeImage", image, ctm, mode, alpha));

    public IOffscreenDevice CreateOffscreen(int widthPx, int heightPx)
    {
        // Offscreen devices inherit glyph-run support. Each is kept in Offscreens and also appears
        // in Calls.
        var device = new RecordingDevice(widthPx, heightPx) { SupportsGlyphRuns = SupportsGlyphRuns };
        Offscreens.Add(device);
        Calls.Add(new("CreateOffscreen", widthPx, heightPx, device));
        return device;
    }

    /// <summary>A blank (transparent) image of the device's size.</summary>
    public RenderImage ToImage()
    {
        Calls.Add(new("ToImage"));
        // Four zero bytes per pixel, premultiplied, so every pixel is fully transparent.
        return new RenderImage(Width, Height, new byte[Width * Height * 4], premultiplied: true);
    }

    /// <summary>
    /// Recorded like any other call, so its position in the sequence can be checked.
    /// </summary>
    public void Dispose() => Calls.Add(new("Dispose"));
}

/// <summary>One-page PDFs as bytes: objects 1 catalog, 2 page tree, 3 page (MediaBox 0 0 200 100), 4 its content, then <c>extra</c> from 5.</summary>
public static class TestPdf
{
    public static PdfPage Page(string content, string page = "", string catalog = "", params string[] extra)
    {
        // catalog and page are pasted inside their dictionaries, so they must be dictionary
        // entries.
        string[] objects = [$"<< /Type /Catalog /Pages 2 0 R {catalog} >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            $"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Contents 4 0 R {page} >>", Stream("", content), .. extra];
        var pdf = new StringBuilder("%PDF-1.7\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            // Character positions equal byte offsets because the text is encoded as Latin-1, one
            // byte per character.
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        // Entry 0 heads the free list, so /Size is one more than the number of objects.
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets) pdf.Append($"{offset:D10} 00000 n \n");
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return PdfDocument.Load(Encoding.Latin1.GetBytes(pdf.ToString())).GetPage(0);
    }

    /// <summary>A stream object; its data is written as Latin-1 characters.</summary>
    public static string Stream(string dict, string data) => $"<< {dict} /Length {data.Length} >>\nstream\n{data}\nendstream";
}
