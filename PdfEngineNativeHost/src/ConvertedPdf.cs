namespace PdfEngine.NativeHost;

// The result of one conversion: the PDF bytes, its title, the page count
// and the sources that could not be rendered.
public sealed record ConvertedPdf(
    byte[] Pdf,
    string Title,
    int PageCount,
    IReadOnlyList<string> Failures);
