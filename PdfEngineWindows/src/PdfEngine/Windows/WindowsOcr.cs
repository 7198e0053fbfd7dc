/*
 * Runs Windows.Media.Ocr over raw BGRA pixels or over a PDF page rendered with the Direct2D
 * backend. RecognizeRenderedPageAsync lowers the DPI so the page fits the recognizer's size limit,
 * renders the page, and hands the pixels to RecognizeAsync. RecognizeAsync picks an engine through
 * CreateEngine and flattens the recognized lines into words. RecognizePageAsync then passes the
 * words and the render's base matrix to OcrTextLayer.Apply.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using PdfEngine.Core.Document;
using PdfEngine.Core.Graphics;
using PdfEngine.Core.Ocr;
using PdfEngine.Core.Rendering;

namespace PdfEngine.Windows;

/// <summary>
/// Text recognition via Windows.Media.Ocr, using the installed recognizer
/// languages.
/// </summary>
public static class WindowsOcr
{
    /// <summary>
    /// Any exception while querying the recognizer languages gives false instead of propagating.
    /// </summary>
    public static bool IsAvailable
    {
        get
        {
            try
            {
                return global::Windows.Media.Ocr.OcrEngine.AvailableRecognizerLanguages.Count > 0;
            }
            catch (Exception) { return false; }
        }
    }

    /// <summary>
    /// Any exception gives an empty list instead of propagating.
    /// </summary>
    public static IReadOnlyList<string> Languages
    {
        get
        {
            try
            {
                return global::Windows.Media.Ocr.OcrEngine.AvailableRecognizerLanguages
                    .Select(l => l.LanguageTag).ToList();
            }
            catch (Exception) { return Array.Empty<string>(); }
        }
    }

    public static int MaxImageDimension => (int)global::Windows.Media.Ocr.OcrEngine.MaxImageDimension;

    /// <summary>
    /// The engine falls back in order: the requested language if Windows supports it, then the
    /// user's profile languages, then the first installed recognizer; only when all fail does it
    /// throw.
    /// </summary>
    static global::Windows.Media.Ocr.OcrEngine CreateEngine(string? languageTag)
    {
        global::Windows.Media.Ocr.OcrEngine? engine = null;
        if (languageTag is not null)
        {
            var language = new global::Windows.Globalization.Language(languageTag);
            if (global::Windows.Media.Ocr.OcrEngine.IsLanguageSupported(language))
                engine = global::Windows.Media.Ocr.OcrEngine.TryCreateFromLanguage(language);
        }
        engine ??= global::Windows.Media.Ocr.OcrEngine.TryCreateFromUserProfileLanguages();
        if (engine is null && global::Windows.Media.Ocr.OcrEngine.AvailableRecognizerLanguages.Count > 0)
            engine = global::Windows.Media.Ocr.OcrEngine.TryCreateFromLanguage(
                global::Windows.Media.Ocr.OcrEngine.AvailableRecognizerLanguages[0]);
        return engine ?? throw new InvalidOperationException("no OCR language is installed on this Windows");
    }

    /// <summary>
    /// Recognizes text in BGRA pixels (top-down). Coordinates are pixel
    /// coordinates, top-left origin.
    /// </summary>
    public static async Task<List<OcrWord>> RecognizeAsync(
        byte[] bgraPixels,
        int width,
        int height,
        string? languageTag = null)
    {
        var engine = CreateEngine(languageTag);
        // The buffer must hold width × height × 4 bytes, top-down BGRA, declared as premultiplied
        // alpha.
        var bitmap = global::Windows.Graphics.Imaging.SoftwareBitmap.CreateCopyFromBuffer(
            bgraPixels.AsBuffer(),
            global::Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
            width,
            height,
            global::Windows.Graphics.Imaging.BitmapAlphaMode.Premultiplied);
        try
        {
            // Words are flattened in line order, each box in bitmap pixels with a top-left origin.
            var result = await engine.RecognizeAsync(bitmap);
            var words = new List<OcrWord>();
            foreach (var line in result.Lines)
                foreach (var word in line.Words)
                    words.Add(new OcrWord(
                        word.Text,
                        word.BoundingRect.X,
                        word.BoundingRect.Y,
                        word.BoundingRect.Width,
                        word.BoundingRect.Height));
            return words;
        }
        finally
        {
            // The bitmap is disposed even when recognition throws.
            bitmap.Dispose();
        }
    }

    /// <summary>Recognizes one page - rendered with the Direct2D backend - and installs the hidden text layer.</summary>
    public static async Task<int> RecognizePageAsync(
        PdfDocument doc,
        PdfPage page,
        double dpi = 300,
        string? languageTag = null)
    {
        // The render's base matrix lets OcrTextLayer.Apply map the pixel boxes back onto the page.
        var (words, baseMatrix) = await RecognizeRenderedPageAsync(page, dpi, languageTag);
        return OcrTextLayer.Apply(doc, page, words, baseMatrix);
    }

    /// <summary>Renders one page and recognizes its text (top-left pixel coordinates), without installing a text layer.</summary>
    public static async Task<(List<OcrWord> Words, Matrix BaseMatrix)> RecognizeRenderedPageAsync(
        PdfPage page,
        double dpi,
        string? languageTag)
    {
        // keep within the engine's maximum image dimension
        var crop = page.CropBox;
        // The long edge in pixels is points / 72 × dpi, so a 792-pt edge at 300 dpi is 3300 px.
        // When that exceeds the limit, dpi is scaled so the edge lands at 98% of
        // MaxImageDimension.
        double longEdge = Math.Max(crop.Width, crop.Height) / 72d * dpi;
        if (longEdge > MaxImageDimension)
            dpi *= MaxImageDimension / longEdge * 0.98;

        using var device = new Direct2DDevice();
        // Annotations are left out of the render, so only page content is recognized.
        var result = PageRenderer.Render(
            page,
            device,
            new RenderOptions { Dpi = dpi, RenderAnnotations = false });
        // The device is disposed only after recognition finishes, since its using scope spans the
        // await.
        var words = await RecognizeAsync(device.GetPixels(), device.Width, device.Height, languageTag);
        return (words, result.BaseMatrix);
    }
}
