namespace PdfEngine.Core.Graphics;

public enum PathCommand { MoveTo, LineTo, CurveTo, Close }

public enum FillRule { NonZeroWinding, EvenOdd }

/// <summary>
/// A path as commands plus the flat coordinates they consume: MoveTo and LineTo two, CurveTo six
/// (two control points, then the end point), Close none.
/// </summary>
public sealed class PdfPath
{
    private readonly List<PathCommand> _commands = new();
    private readonly List<double> _data = new();

    public IReadOnlyList<PathCommand> Commands => _commands;
    public IReadOnlyList<double> Data => _data;
    public bool IsEmpty => _commands.Count == 0;

    public void MoveTo(double x, double y) { _commands.Add(PathCommand.MoveTo); _data.Add(x); _data.Add(y); }

    public void LineTo(double x, double y) { _commands.Add(PathCommand.LineTo); _data.Add(x); _data.Add(y); }

    public void CurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
    {
        _commands.Add(PathCommand.CurveTo);
        _data.AddRange([x1, y1, x2, y2, x3, y3]);
    }

    public void Close() => _commands.Add(PathCommand.Close);

    /// <summary>A closed rectangle subpath, as the <c>re</c> operator builds it.</summary>
    public void Rect(double x, double y, double width, double height)
    {
        MoveTo(x, y);
        LineTo(x + width, y);
        LineTo(x + width, y + height);
        LineTo(x, y + height);
        Close();
    }

    /// <summary>A copy with every point mapped through <paramref name="m"/>.</summary>
    public PdfPath Transform(in Matrix m)
    {
        var result = new PdfPath();
        result._commands.AddRange(_commands);
        // Every coordinate pair is a point, whatever command it belongs to.
        for (int i = 0; i < _data.Count; i += 2)
        {
            var (x, y) = m.Transform(_data[i], _data[i + 1]);
            result._data.Add(x);
            result._data.Add(y);
        }
        return result;
    }
}
