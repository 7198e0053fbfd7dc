using System;
using System.Collections.Generic;
using System.Linq;

namespace PdfEngine.Windows;

/// <summary>A page rectangle expressed in PDF points.</summary>
public readonly record struct PrintRect(double X, double Y, double Width, double Height)
{
    public double Right => X + Width;
    public double Bottom => Y + Height;
}

/// <summary>One printed sheet: its orientation and where each source page is placed.</summary>
public sealed class PrintSheet
{
    public List<Placement> Placements { get; } = new();

    /// <summary>True for a landscape sheet.</summary>
    public bool Landscape { get; init; }

    /// <summary>True for the front face of a booklet sheet, false for its back face.</summary>
    public bool BookletFront { get; init; } = true;

    /// <summary>
    /// Booklet sheet number (1..N) this face belongs to, or 0 when not a booklet page.
    /// </summary>
    public int BookletSheet { get; init; }

    /// <summary>
    /// Poster: which tile of the page grid (0-based column/row) this sheet holds, or -1/-1 when
    /// this sheet isn't a tile.
    /// </summary>
    public int TileColumn { get; init; } = -1;
    public int TileRow { get; init; } = -1;
}

/// <summary>
/// Computes how source pages are placed onto printer sheets for the Size, Poster,
/// Multiple-up (N-up) and Booklet modes. Each placement can be rotated, which is why a
/// <see cref="Placement.Rotation"/> is recorded.
/// </summary>
public static class PrintLayout
{
    public static List<PrintSheet> Compute(
        PrintSettings s,
        IReadOnlyList<(double W, double H)> pageSizes,
        double paperWidth, double paperHeight, double margin = 0)
    {
        // Columns and rows are clamped to at least 1, so the N-up cell size never divides by zero.
        List<PrintSheet> sheets = s.Mode switch
        {
            PrintMode.Poster => Poster(s, pageSizes, paperWidth, paperHeight, margin),
            PrintMode.Multiple => Multiple(s, pageSizes, paperWidth, paperHeight, margin,
                Math.Max(1, s.Columns), Math.Max(1, s.Rows), s.Order,
                Enumerable.Range(0, pageSizes.Count).ToList()),
            PrintMode.Booklet => Booklet(s, pageSizes, paperWidth, paperHeight, margin),
            _ => Size(s, pageSizes, paperWidth, paperHeight, margin),
        };
        // Reversal happens after layout, so booklet faces and poster tiles come out in reverse
        // sheet order too, not just the source pages.
        if (s.ReversePages) sheets.Reverse();
        return sheets;
    }

    // -------- shared helpers --------

    private static bool WantLandscape(PrintSettings s, double w, double h, bool autoRotate) => s.Orientation switch
    {
        PrintOrientation.Portrait => false,
        PrintOrientation.Landscape => true,
        _ => autoRotate && w > h,
    };

    /// <summary>Physical paper size for a sheet, swapped for landscape.</summary>
    private static (double Width, double Height) Sheet(bool landscape, double pw, double ph)
        => landscape ? (Math.Max(pw, ph), Math.Min(pw, ph)) : (Math.Min(pw, ph), Math.Max(pw, ph));

    /// <summary>
    /// Size / rotation math for one page in a cell. Returns the placed rectangle and whether to
    /// rotate the source page 90° to match the cell's orientation.
    /// </summary>
    internal static (PrintRect Placed, int Rotation) Fit(
        PrintSettings s, double pageW, double pageH, PrintRect cell, bool allowRotate)
    {
        int rotation = 0;
        double w = pageW, h = pageH;
        // Rotate the page to the cell's orientation when the two differ. Nearly-square pages
        // and cells are left alone, since rotation gains them nothing.
        const double squareEps = 1.0; // points
        // Rotation happens only when the page and the cell lean different ways and neither is
        // within 1 point of square.
        if (allowRotate && (w > h) != (cell.Width > cell.Height)
            && Math.Abs(w - h) > squareEps && Math.Abs(cell.Width - cell.Height) > squareEps)
        {
            rotation = 90;
            (w, h) = (h, w);
        }

        // Example: a 612 by 792 page in a 575 by 822 cell gives min(0.94, 1.04) = 0.94, so the
        // width limits the size.
        double fit = Math.Min(cell.Width / w, cell.Height / h);
        double scale = s.Scaling switch
        {
            PrintScaling.ActualSize => 1.0,
            PrintScaling.ShrinkOversized => Math.Min(1.0, fit),
            PrintScaling.Custom => Math.Max(0.01, s.CustomScale),
            _ => fit,
        };
        double placedW = w * scale, placedH = h * scale;
        // When scale is above 1, the placed size exceeds the cell and the offsets go negative, so
        // the page overflows evenly on all sides.
        return (new PrintRect(cell.X + (cell.Width - placedW) / 2, cell.Y + (cell.Height - placedH) / 2,
                placedW, placedH), rotation);
    }

    // -------- Size: one physical sheet per logical page --------

    private static List<PrintSheet> Size(
        PrintSettings s, IReadOnlyList<(double W, double H)> pages,
        double pw, double ph, double margin)
    {
        var sheets = new List<PrintSheet>();
        for (int i = 0; i < pages.Count; i++)
        {
            var (w, h) = pages[i];
            bool land = WantLandscape(s, w, h, autoRotate: true);
            var (sw, sh) = Sheet(land, pw, ph);
            var cell = new PrintRect(margin, margin, sw - 2 * margin, sh - 2 * margin);
            // In Auto, the sheet orientation already follows the page, so rotation only matters
            // when the orientation is forced.
            var (placed, rot) = Fit(s, w, h, cell, allowRotate: s.Orientation != PrintOrientation.Auto
                                                    && s.AutoRotate);
            sheets.Add(new PrintSheet
            {
                Landscape = land,
                Placements = { new Placement(i, new PrintRect(0, 0, w, h), placed, rot) },
            });
        }
        return sheets;
    }

    // -------- Poster: split oversized pages into an overlapped tile grid --------

    private static List<PrintSheet> Poster(
        PrintSettings s, IReadOnlyList<(double W, double H)> pages,
        double pw, double ph, double margin)
    {
        var sheets = new List<PrintSheet>();
        double scale = Math.Max(0.01, s.TileScale);
        for (int i = 0; i < pages.Count; i++)
        {
            var (w, h) = pages[i];
            bool land = WantLandscape(s, w, h, autoRotate: false);
            var (sw, sh) = Sheet(land, pw, ph);
            double cw = sw - 2 * margin, ch = sh - 2 * margin;     // printable cell

            // The page enlarged by `scale`; when only large pages are tiled and it fits on one
            // sheet, it is printed centred on a single sheet.
            double tileW = w * scale, tileH = h * scale;

            // The 0.5-point slack keeps rounding noise from splitting a page that just fits onto
            // several tiles.
            if (s.TileOnlyLargePages && tileW <= cw + 0.5 && tileH <= ch + 0.5)
            {
                sheets.Add(new PrintSheet
                {
                    Landscape = land,
                    Placements =
                    {
                        new Placement(i, new PrintRect(0, 0, w, h),
                            new PrintRect(margin + (cw - tileW) / 2, margin + (ch - tileH) / 2,
                                tileW, tileH), 0),
                    },
                });
                continue;
            }

            // Consecutive tiles share `Overlap` points of the enlarged page.
            double strideW = Math.Max(1, cw - s.Overlap);
            double strideH = Math.Max(1, ch - s.Overlap);
            // Example: tileW 1190, cw 575 and overlap 20 give a stride of 555, and ceil(1170 /
            // 555) = 3 columns.
            int cols = Math.Max(1, (int)Math.Ceiling((tileW - s.Overlap) / strideW));
            int rows = Math.Max(1, (int)Math.Ceiling((tileH - s.Overlap) / strideH));

            for (int ty = 0; ty < rows; ty++)
                for (int tx = 0; tx < cols; tx++)
                {
                    // Tile offsets are in enlarged points, so they are divided by scale to crop
                    // the unscaled source page.
                    double srcX = tx * strideW / scale;      // crop at SOURCE-page coordinates
                    double srcY = ty * strideH / scale;
                    // The last column and row crop only what is left of the page, so those tiles
                    // come out narrower or shorter.
                    double cropW = Math.Min(cw / scale, w - srcX);
                    double cropH = Math.Min(ch / scale, h - srcY);
                    // Rounding up can add a tile that starts at or past the page edge; such a tile
                    // is dropped rather than printed blank.
                    if (cropW <= 0 || cropH <= 0) continue;

                    sheets.Add(new PrintSheet
                    {
                        Landscape = land,
                        TileColumn = tx,
                        TileRow = ty,
                        Placements =
                        {
                            new Placement(i, new PrintRect(srcX, srcY, cropW, cropH),
                                new PrintRect(margin, margin, cropW * scale, cropH * scale), 0),
                        },
                    });
                }
        }
        return sheets;
    }

    // -------- Multiple-up (N-up): several logical pages per sheet --------

    private static List<PrintSheet> Multiple(
        PrintSettings s, IReadOnlyList<(double W, double H)> pages,
        double pw, double ph, double margin, int cols, int rows,
        PageOrder order, List<int> indices)
    {
        var sheets = new List<PrintSheet>();
        int perSheet = cols * rows;
        bool land = s.Orientation == PrintOrientation.Landscape
                    || (s.Orientation == PrintOrientation.Auto && cols > rows);
        var (sw, sh) = Sheet(land, pw, ph);
        double cellW = (sw - 2 * margin) / cols, cellH = (sh - 2 * margin) / rows;

        // The last sheet may be partly filled, and the unused cells stay empty. No pages means no
        // sheets.
        for (int start = 0; start < indices.Count; start += perSheet)
        {
            var sheet = new PrintSheet { Landscape = land };
            for (int k = 0; k < perSheet && start + k < indices.Count; k++)
            {
                int pi = indices[start + k];
                var (col, row) = CellOf(k, cols, rows, order);
                var cell = new PrintRect(margin + col * cellW, margin + row * cellH, cellW, cellH);
                // Skip sentinel slots (negative indices).
                if (pi >= 0)
                {
                    var (w, h) = pages[pi];
                    var (placed, rot) = FitInCell(w, h, cell, s.AutoRotate);
                    sheet.Placements.Add(new Placement(pi, new PrintRect(0, 0, w, h), placed, rot));
                }
            }
            sheets.Add(sheet);
        }
        return sheets;
    }

    /// <summary>Like Fit() but ignoring the Scaling setting — pages always fit the cell.</summary>
    private static (PrintRect Placed, int Rotation) FitInCell(double w, double h, PrintRect cell, bool autoRotate)
    {
        int rotation = 0;
        const double squareEps = 1.0; // points — near-square pages gain nothing from rotation
        if (autoRotate && (w > h) != (cell.Width > cell.Height)
            && Math.Abs(w - h) > squareEps && Math.Abs(cell.Width - cell.Height) > squareEps)
        {
            rotation = 90;
            (w, h) = (h, w);
        }
        // Unlike Fit, this scale can exceed 1, so small pages are enlarged to fill the cell.
        double scale = Math.Min(cell.Width / w, cell.Height / h);
        double placedW = w * scale, placedH = h * scale;
        return (new PrintRect(cell.X + (cell.Width - placedW) / 2, cell.Y + (cell.Height - placedH) / 2,
            placedW, placedH), rotation);
    }

    /// <summary>
    /// Cell (col,row) for the k-th page of a sheet, for the chosen N-up page order: rows go
    /// left→right (horizontal) or top→bottom (vertical), optionally reversed per direction.
    /// k cycles 0..cols*rows-1, so this assigns every cell exactly once.
    /// </summary>
    public static (int Col, int Row) CellOf(int k, int cols, int rows, PageOrder order) => order switch
    {
        PageOrder.Horizontal => (k % cols, k / cols),
        PageOrder.HorizontalReversed => (cols - 1 - k % cols, k / cols),
        PageOrder.Vertical => (k / rows, k % rows),
        PageOrder.VerticalReversed => (cols - 1 - k / rows, k % rows),
        _ => (k % cols, k / cols),
    };

    // -------- Booklet --------
    //
    // The page count is padded to a multiple of 4; each physical sheet carries two pages per
    // face. For 8 pages the order is [8,1; 2,7; 6,3; 4,5].

    /// <returns>Left/right 0-based page indices per sheet face; -1 for a padding slot.</returns>
    public static List<(int Left, int Right, int Sheet, bool Front)> BookletOrder(int pageCount,
        BookletBinding binding)
    {
        // Example: 5 pages pad to N=8 and 0 pages to N=0, which yields no faces.
        int N = ((pageCount + 3) / 4) * 4; // pad with missing pages (-1)
        int P(int l) => l < pageCount ? l : -1;

        var faces = new List<(int Left, int Right, int Sheet, bool Front)>();
        for (int x = 0; x < N / 4; x++)
        {
            // For N=8 and x=0: a=7, b=0, c=1, d=6, so sheet 1 holds pages 8|1 on the front and 2|7
            // on the back.
            int a = N - 1 - 2 * x;   // front pair a/b
            int b = 2 * x;
            int c = 2 * x + 1;       // back pair c/d
            int d = N - 2 - 2 * x;

            if (binding == BookletBinding.Left)
            {
                faces.Add((P(a), P(b), x + 1, true));   // front: [last, first]
                faces.Add((P(c), P(d), x + 1, false));  // back
            }
            else
            {
                faces.Add((P(b), P(a), x + 1, true));   // front: [first, last]
                faces.Add((P(d), P(c), x + 1, false));  // back
            }
        }
        return faces;
    }

    private static List<PrintSheet> Booklet(
        PrintSettings s, IReadOnlyList<(double W, double H)> pages,
        double pw, double ph, double margin)
    {
        var sheets = new List<PrintSheet>();
        // Auto counts as landscape, because two pages sit side by side on each face.
        bool land = s.Orientation != PrintOrientation.Portrait;
        var (sw, sh) = Sheet(land, pw, ph);
        double cellW = (sw - 2 * margin) / 2, cellH = sh - 2 * margin;

        foreach (var (left, right, physicalSheet, front) in BookletOrder(pages.Count, s.Binding))
        {
            // "From/To" keeps only sheets inside that physical-sheet range.
            if (s.SheetsFrom > 0 && physicalSheet < s.SheetsFrom) continue;
            if (s.SheetsTo > 0 && physicalSheet > s.SheetsTo) continue;

            // Front-only / back-only subsets.
            if (s.Subset == BookletSubset.FrontOnly && !front) continue;
            if (s.Subset == BookletSubset.BackOnly && front) continue;

            var sheet = new PrintSheet
            {
                Landscape = land,
                BookletFront = front,
                BookletSheet = physicalSheet,
            };
            foreach (var (pi, col) in new[] { (left, 0), (right, 1) })
            {
                // Padding slots leave their half blank, but the face is still emitted so that
                // fronts and backs stay paired.
                if (pi < 0) continue;
                var (w, h) = pages[pi];
                var cell = new PrintRect(margin + col * cellW, margin, cellW, cellH);
                var (placed, rot) = FitInCell(w, h, cell, s.AutoRotate);
                sheet.Placements.Add(new Placement(pi, new PrintRect(0, 0, w, h), placed, rot));
            }
            sheets.Add(sheet);
        }
        return sheets;
    }
}
