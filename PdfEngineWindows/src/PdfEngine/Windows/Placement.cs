namespace PdfEngine.Windows;

/// <summary>One source page drawn into <see cref="Dest"/>, rotated by <see cref="Rotation"/>.</summary>
public sealed record Placement(int PageIndex, PrintRect Source, PrintRect Dest, int Rotation);
