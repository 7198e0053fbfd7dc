/*
 * Exits with 2 on bad arguments, 1 when page 1 cannot be rendered for lack of Windows graphics
 * interop, and 0 after the PNG is written; the layout report is printed before any rendering is
 * tried.
 */
using System.Runtime.InteropServices;
using PdfEngine.Core.Document;
using PdfEngine.Core.Rendering;
using PdfEngine.Windows;

// Lays a PDF out on A4 sheets in the given print mode, then renders its first page to a PNG beside it.
if (args.Length != 2 || !Enum.TryParse(args[1], true, out PrintMode mode))
{
    Console.Error.WriteLine("usage: PdfEngine.Windows.Example <file.pdf> <Size|Poster|Multiple|Booklet>");
    return 2;
}

var doc = PdfDocument.Load(File.ReadAllBytes(args[0]));
// Pages turned by 90 or 270 degrees swap their crop-box sides, so a 612 by 792 page with Rotate 90
// is laid out as 792 by 612.
var sizes = Enumerable.Range(0, doc.PageCount).Select(i => doc.GetPage(i)).Select(p =>
    p.Rotate % 180 == 0 ? (p.CropBox.Width, p.CropBox.Height) : (p.CropBox.Height, p.CropBox.Width)).ToList();
// 595 by 842 points is one A4 sheet.
var sheets = PrintLayout.Compute(new PrintSettings { Mode = mode }, sizes, 595, 842);
Console.WriteLine($"{doc.PageCount} page(s), {sheets.Count} A4 sheet(s) in {mode} mode");
for (int i = 0; i < sheets.Count; i++)
    Console.WriteLine($"sheet {i + 1}{(sheets[i].Landscape ? " landscape" : "")}: " + string.Join("; ",
        sheets[i].Placements.Select(p => $"page {p.PageIndex + 1} {Box(p.Source)} -> {Box(p.Dest)} rot {p.Rotation}")));

string png = Path.ChangeExtension(Path.GetFullPath(args[0]), ".png");
try
{
    using var device = new Direct2DDevice();
    PageRenderer.Render(doc.GetPage(0), device, new RenderOptions { Dpi = 96 });
    device.SavePng(png);
    Console.WriteLine($"page 1 -> {png}");
    return 0;
}
catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException
    or PlatformNotSupportedException or MarshalDirectiveException or COMException)
{
    // Direct2D, WIC and COM interop exist only on Windows.
    Console.Error.WriteLine($"rendering page 1 failed: {ex.GetType().Name}: {ex.Message}");
    return 1;
}

// Coordinates print with at most one decimal, so 12.34 shows as 12.3 and 12.0 as 12.
static string Box(PrintRect r) => $"[{r.X:0.#} {r.Y:0.#} {r.Width:0.#}x{r.Height:0.#}]";
