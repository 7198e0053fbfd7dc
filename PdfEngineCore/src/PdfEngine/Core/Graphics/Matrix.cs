namespace PdfEngine.Core.Graphics;

/// <summary>A PDF transformation matrix [A B C D E F]; points are row vectors, so x' = A·x + C·y + E.</summary>
public readonly record struct Matrix(double A, double B, double C, double D, double E, double F)
{
    public static Matrix Identity => new(1, 0, 0, 1, 0, 0);

    public static Matrix Translation(double x, double y) => new(1, 0, 0, 1, x, y);

    /// <summary>The matrix that applies this one first and then <paramref name="next"/>.</summary>
    public Matrix Multiply(in Matrix next) => new(
        A * next.A + B * next.C, A * next.B + B * next.D,
        C * next.A + D * next.C, C * next.B + D * next.D,
        E * next.A + F * next.C + next.E, E * next.B + F * next.D + next.F);

    public Matrix Invert()
    {
        double det = A * D - B * C;
        if (det == 0 || !double.IsFinite(det)) throw new InvalidOperationException("the matrix is not invertible");
        return new(D / det, -B / det, -C / det, A / det, (C * F - D * E) / det, (B * E - A * F) / det);
    }

    public (double X, double Y) Transform(double x, double y) => (A * x + C * y + E, B * x + D * y + F);

    /// <summary>Length of the transformed unit x vector.</summary>
    public double XScale => Math.Sqrt(A * A + B * B);

    /// <summary>Length of the transformed unit y vector.</summary>
    public double YScale => Math.Sqrt(C * C + D * D);

    /// <summary>The axis-aligned bounds of the transformed rectangle's four corners.</summary>
    public PdfRect TransformRect(PdfRect r)
    {
        var (x1, y1) = Transform(r.X1, r.Y1);
        var (x2, y2) = Transform(r.X2, r.Y1);
        var (x3, y3) = Transform(r.X2, r.Y2);
        var (x4, y4) = Transform(r.X1, r.Y2);
        return new PdfRect(Math.Min(Math.Min(x1, x2), Math.Min(x3, x4)), Math.Min(Math.Min(y1, y2), Math.Min(y3, y4)),
            Math.Max(Math.Max(x1, x2), Math.Max(x3, x4)), Math.Max(Math.Max(y1, y2), Math.Max(y3, y4)));
    }
}
