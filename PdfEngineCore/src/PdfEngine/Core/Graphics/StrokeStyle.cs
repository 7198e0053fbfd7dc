namespace PdfEngine.Core.Graphics;

/// <summary>Line caps in PDF order (the <c>J</c> operand).</summary>
public enum LineCap { Butt, Round, Square }

/// <summary>Line joins in PDF order (the <c>j</c> operand).</summary>
public enum LineJoin { Miter, Round, Bevel }

/// <summary>Stroke parameters in user space, with the PDF defaults.</summary>
public sealed record StrokeStyle
{
    public double LineWidth { get; init; } = 1;
    public LineCap Cap { get; init; }
    public LineJoin Join { get; init; }
    public double MiterLimit { get; init; } = 10;
    public double[] DashArray { get; init; } = [];
    public double DashPhase { get; init; }

    /// <summary>No dashes; an array of zeros is treated as solid too, since it has no length to repeat.</summary>
    public bool IsSolid => !DashArray.Any(d => d > 0);
}
