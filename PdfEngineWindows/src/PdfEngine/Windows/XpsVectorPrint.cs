using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using PdfEngine.Core.Content;
using PdfEngine.Core.Document;
using PdfEngine.Core.Rendering;
using RenderOptions = PdfEngine.Core.Rendering.RenderOptions;

namespace PdfEngine.Windows;

/// <summary>
///  Renders pages as WPF vector drawing (paths, images and glyphs stay vector commands rather than a flat raster),
///  and writes pages as a vector XPS package with <see cref="XpsVectorPrint.WriteXps"/>.
/// </summary>
public static class XpsVectorPrint
{
  /// <summary>Render one page into a printable visual, with optional content evaluated for the Print event.</summary>
  public static DrawingVisual RenderPage(PdfPage page, out XpsVectorDevice device)
  {
    var visual = new DrawingVisual();
    // The context must close before the visual holds the drawing; the using closes it on return,
    // after EndPage.
    using var ctx = visual.RenderOpen();
    device = new XpsVectorDevice(ctx);
    PageRenderer.Render(page, device, new RenderOptions { Dpi = 96, OptionalContentEvent = "Print" });
    // Device size is read by the caller after EndPage, so it must be ended before returning.
    device.EndPage();
    return visual;
  }

  /// <summary>
  ///  Render one page into a frozen <see cref="DrawingGroup"/> — a reusable vector display list for a thumbnail or
  ///  overlay (a DrawingVisual can only have a single parent, so it can't be reused the way this can).
  /// </summary>
  public static DrawingGroup RenderDrawing(PdfPage page, RenderOptions? options = null)
  {
    var group = new DrawingGroup();
    using (var ctx = group.Open())
    {
      // The device is disposed before the group's context closes.
      using var device = new XpsVectorDevice(ctx);
      PageRenderer.Render(page, device, (options ?? new RenderOptions()) with { Dpi = 96 });
      device.EndPage();
    }
    // Freezing makes the group read-only so it can be shared across threads and parents.
    group.Freeze();
    return group;
  }

  /// <summary>Write all (or selected) pages as a vector XPS package.</summary>
  public static void WriteXps(PdfDocument doc, string path, IReadOnlyList<int>? pages = null)
  {
    // Any existing file at the path is replaced, not appended to.
    if (File.Exists(path)) File.Delete(path);
    using var xps = new XpsDocument(path, FileAccess.ReadWrite);
    var writer = XpsDocument.CreateXpsDocumentWriter(xps);
    // Null selects every page in document order; indices are zero-based.
    writer.Write(new Paginator(doc, pages ?? [.. Enumerable.Range(0, doc.PageCount)]));
  }

  private sealed class Paginator : System.Windows.Documents.DocumentPaginator
  {
    private readonly PdfDocument _doc;
    private readonly IReadOnlyList<int> _pages;
    public Paginator(PdfDocument doc, IReadOnlyList<int> pages) { _doc = doc; _pages = pages; }
    public override bool IsPageCountValid => true;
    public override int PageCount => _pages.Count;
    /// <summary>
    /// Default only; each DocumentPage carries the real size of its own page.
    /// </summary>
    public override Size PageSize { get; set; } = new Size(816, 1056);   // Letter @ 96 dpi
    public override System.Windows.Documents.IDocumentPaginatorSource? Source => null;

    public override System.Windows.Documents.DocumentPage GetPage(int pageNumber)
    {
      var visual = RenderPage(_doc.GetPage(_pages[pageNumber]), out var device);
      // Read before Dispose because the size comes from the device.
      var size = new Size(device.Width, device.Height);
      device.Dispose();
      return new System.Windows.Documents.DocumentPage(visual, size, new Rect(size), new Rect(size));
    }
  }
}
