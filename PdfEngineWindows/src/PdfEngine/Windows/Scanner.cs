/*
 * Immutable records that describe a scanner and the settings for one scan.
 */
using PdfEngine.Core;

namespace PdfEngine.Windows;

public sealed record ScannerInfo(string Id, string Name);

/// <summary>
/// By default a scan uses 300 dpi with the feeder on.
/// </summary>
public sealed record ScanOptions(
    ScanColorMode ColorMode = ScanColorMode.Auto,
    int Dpi = 300,
    double PaperWidthInches = 8.27,   // A4
    double PaperHeightInches = 11.69,
    bool UseFeeder = true,
    int MaxPages = 200);
