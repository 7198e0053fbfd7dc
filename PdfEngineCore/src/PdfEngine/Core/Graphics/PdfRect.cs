namespace PdfEngine.Core.Graphics;

/// <summary>A rectangle in PDF user space, normalized so X1 &lt;= X2 and Y1 &lt;= Y2.</summary>
public readonly record struct PdfRect
{
    public PdfRect(double X1, double Y1, double X2, double Y2)
    {
        (this.X1, this.X2) = X1 <= X2 ? (X1, X2) : (X2, X1);
        (this.Y1, this.Y2) = Y1 <= Y2 ? (Y1, Y2) : (Y2, Y1);
    }

    public double X1 { get; init; }
    public double Y1 { get; init; }
    public double X2 { get; init; }
    public double Y2 { get; init; }
    public double Width => X2 - X1;
    public double Height => Y2 - Y1;
    public bool IsEmpty => Width <= 0 || Height <= 0;

    public PdfRect Intersect(PdfRect other)
    {
        double x1 = Math.Max(X1, other.X1), y1 = Math.Max(Y1, other.Y1);
        // An empty overlap collapses to a zero-size rectangle rather than flipping its corners.
        return new(x1, y1, Math.Max(x1, Math.Min(X2, other.X2)), Math.Max(y1, Math.Min(Y2, other.Y2)));
    }
}
