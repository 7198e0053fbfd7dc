/*
 * Declares the option sets for booklet binding and sides, browser family, page order, print mode,
 * orientation, scaling and scan color mode, each with explicit integer values.
 */
namespace PdfEngine.Windows;

public enum BookletBinding
{
  Left = 0,
  Right = 1,
}

public enum BookletSubset
{
  BothSides = 0,
  FrontOnly = 1,
  BackOnly = 2,
}

public enum BrowserFamily
{
  Chrome = 0,
  Edge = 1,
  Chromium = 2,
  Firefox = 3,
}

public enum PageOrder
{
  Horizontal = 0,
  HorizontalReversed = 1,
  Vertical = 2,
  VerticalReversed = 3,
}

public enum PrintMode
{
  Size = 0,
  Poster = 1,
  Multiple = 2,
  Booklet = 3,
}

public enum PrintOrientation
{
  Auto = 0,
  Portrait = 1,
  Landscape = 2,
}

public enum PrintScaling
{
  Fit = 0,
  ActualSize = 1,
  ShrinkOversized = 2,
  Custom = 3,
}

public enum ScanColorMode
{
  Auto = 0,
  Color = 1,
  Grayscale = 2,
  /// <summary>
  /// BlackAndWhite is 4, so the integer 3 matches no named scan color mode.
  /// </summary>
  BlackAndWhite = 4,
}
