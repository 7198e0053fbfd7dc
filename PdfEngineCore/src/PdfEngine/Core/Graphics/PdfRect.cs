namespace PdfEngine.Core.Graphics;

/// <summary>A rectangle by its lower-left (X1, Y1) and upper-right (X2, Y2) corners.</summary>
public readonly record struct PdfRect(double X1, double Y1, double X2, double Y2)
{
    public double Width => X2 - X1;
    public double Height => Y2 - Y1;
    public bool IsEmpty => !(Width > 0 && Height > 0);

    public PdfRect Intersect(PdfRect other) => new(Math.Max(X1, other.X1), Math.Max(Y1, other.Y1),
        Math.Min(X2, other.X2), Math.Min(Y2, other.Y2));
}
