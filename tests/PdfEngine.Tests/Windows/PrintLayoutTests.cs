/*
 * Exercises PrintLayout.Compute in size, poster, multiple-pages and booklet modes on an A4 sheet,
 * checking sheet counts, placements, tile coordinates and booklet side order.
 */
using PdfEngine.Windows;
using Xunit;

namespace PdfEngine.Tests.Windows;

public class PrintLayoutTests
{
    /// <summary>
    /// A4 measured in PDF points.
    /// </summary>
    private const double A4W = 595, A4H = 842;

    [Fact]
    public void SizeShrinksOversizedPagesAndFollowsTheirOrientation()
    {
        // Default settings. A 612 by 792 page is wider than 595, so it scales by 595/612 to 595 by
        // 770. The 842 by 595 page makes its sheet landscape with no rotation.
        var sheets = PrintLayout.Compute(new PrintSettings(), [(612, 792), (842, 595)], A4W, A4H);
        Assert.Equal(2, sheets.Count);
        var p = sheets[0].Placements.Single();
        Assert.Equal(595, p.Dest.Width, 3);
        Assert.Equal(792 * 595 / 612.0, p.Dest.Height, 3);
        Assert.False(sheets[0].Landscape);
        Assert.True(sheets[1].Landscape);
        Assert.Equal(0, sheets[1].Placements[0].Rotation);
    }

    [Fact]
    public void PosterTilesLargePagesOnly()
    {
        var s = new PrintSettings { Mode = PrintMode.Poster, TileOnlyLargePages = true };
        // 1190 by 1684 is twice A4 in each direction, giving four tiles. The 300 by 300 page is
        // not tiled, so there are five sheets in all.
        var sheets = PrintLayout.Compute(s, [(1190, 1684), (300, 300)], A4W, A4H);
        Assert.Equal(5, sheets.Count);
        Assert.Equal((1, 1), (sheets[3].TileColumn, sheets[3].TileRow));
        // Tile (1, 1) takes the source rectangle offset by one sheet width and height.
        Assert.Equal(new PrintRect(595, 842, 595, 842), sheets[3].Placements[0].Source);
        Assert.Equal(-1, sheets[4].TileColumn);
    }

    [Fact]
    public void MultiplePlacesPagesInOrderAndLeavesTheLastSheetPartlyFilled()
    {
        var s = new PrintSettings { Mode = PrintMode.Multiple, Order = PageOrder.Vertical };
        // Five pages fill a first sheet with four and leave one on the second.
        var sheets = PrintLayout.Compute(s, Enumerable.Repeat((612.0, 792.0), 5).ToList(), A4W, A4H);
        Assert.Equal([4, 1], sheets.Select(x => x.Placements.Count));
        // Vertical order: the second page goes below the first.
        Assert.Equal(sheets[0].Placements[0].Dest.X, sheets[0].Placements[1].Dest.X, 6);
        Assert.True(sheets[0].Placements[1].Dest.Y > sheets[0].Placements[0].Dest.Y);
        // Under HorizontalReversed, CellOf(1, 2, 2) must give column 0, row 0.
        Assert.Equal((0, 0), PrintLayout.CellOf(1, 2, 2, PageOrder.HorizontalReversed));
    }

    [Fact]
    public void BookletPadsFivePagesToTwoSheets()
    {
        // Five pages are padded to eight slots across two sheets, with -1 marking a blank slot.
        // The flag alternates true then false within each sheet.
        Assert.Equal(
            [(-1, 0, 1, true), (1, -1, 1, false), (-1, 2, 2, true), (3, 4, 2, false)],
            PrintLayout.BookletOrder(5, BookletBinding.Left));
        var s = new PrintSettings { Mode = PrintMode.Booklet, ReversePages = true };
        var sheets = PrintLayout.Compute(s, Enumerable.Repeat((612.0, 792.0), 5).ToList(), A4W, A4H);
        // Blank slots get no placement. Reversed, the (3, 4) side comes first with two pages and
        // belongs to sheet 2.
        Assert.Equal([2, 1, 1, 1], sheets.Select(x => x.Placements.Count));
        Assert.All(sheets, x => Assert.True(x.Landscape));
        Assert.Equal(2, sheets[0].BookletSheet);
    }
}
