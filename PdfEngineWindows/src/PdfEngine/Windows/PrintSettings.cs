/*
 * Groups the options for a print job as mutable properties with defaults; the class holds the
 * values only and checks none of them.
 */
namespace PdfEngine.Windows
{
    public sealed class PrintSettings
    {
        public PrintMode Mode { get; set; }
        /// <summary>
        /// Defaults to shrinking oversized pages.
        /// </summary>
        public PrintScaling Scaling { get; set; } = PrintScaling.ShrinkOversized;
        public double CustomScale { get; set; } = 1.0;
        public bool AutoRotate { get; set; } = true;
        public PrintOrientation Orientation { get; set; }
        public double TileScale { get; set; } = 1.0;
        public double Overlap { get; set; }
        /// <summary>
        /// The grid defaults to two columns by two rows.
        /// </summary>
        public int Columns { get; set; } = 2;
        public int Rows { get; set; } = 2;
        public bool FlipOnLongEdge { get; set; } = true;
        public bool CutMarks { get; set; }
        public bool Labels { get; set; }
        public bool TileOnlyLargePages { get; set; }
        /// <summary>
        /// Defaults to 300 dots per inch and one copy.
        /// </summary>
        public int Dpi { get; set; } = 300;
        public int Copies { get; set; } = 1;
        public PageOrder Order { get; set; }
        public bool PageBorder { get; set; }
        public BookletSubset Subset { get; set; }
        public BookletBinding Binding { get; set; }
        /// <summary>
        /// Both sheet bounds default to 0.
        /// </summary>
        public int SheetsFrom { get; set; }
        public int SheetsTo { get; set; }
        public bool Duplex { get; set; }
        public bool Grayscale { get; set; }
        public bool PrintAsImage { get; set; }
        public bool ReversePages { get; set; }
        /// <summary>
        /// The value is a plain string, not an enum, so any text is accepted.
        /// </summary>
        public string CommentsAndForms { get; set; } = "DocumentAndMarkups";
    }
}
