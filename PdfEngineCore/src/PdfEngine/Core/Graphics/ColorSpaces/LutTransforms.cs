namespace PdfEngine.Core.Graphics.ColorSpaces;

/// <summary>An n-input colour transform baked into a sampled grid and read back by multilinear interpolation.</summary>
public sealed class LutColorTransform : IColorTransform
{
    private readonly SampledTable _table;
    private LutColorTransform(SampledTable table) => _table = table;

    /// <summary>
    /// Calls <paramref name="sampler"/> once with every grid point (n floats each, 0..1) and expects 3 sRGB bytes
    /// per point back.
    /// </summary>
    public static LutColorTransform Build(int n, Func<float[], byte[]> sampler) => new(new SampledTable(n, 3, sampler));

    public RgbColor Transform(ReadOnlySpan<float> components)
    {
        Span<float> rgb = stackalloc float[3];
        _table.Lookup(components, rgb);
        return new(rgb[0], rgb[1], rgb[2]);
    }
}

/// <summary>An sRGB-to-CMYK transform baked into a sampled RGB grid.</summary>
public sealed class LutCmykTransform : ICmykOutputTransform
{
    private readonly SampledTable _table;

    private LutCmykTransform(SampledTable table, string description)
    {
        _table = table;
        Description = description;
    }

    /// <summary>Calls <paramref name="sampler"/> once with every RGB grid point and expects C, M, Y, K bytes per point.</summary>
    public static LutCmykTransform Build(Func<float[], byte[]> sampler, string description)
        => new(new SampledTable(3, 4, sampler), description);

    public string Description { get; }

    public (float C, float M, float Y, float K) Transform(RgbColor rgb)
    {
        Span<float> cmyk = stackalloc float[4];
        _table.Lookup([rgb.R, rgb.G, rgb.B], cmyk);
        return (cmyk[0], cmyk[1], cmyk[2], cmyk[3]);
    }
}

internal sealed class SampledTable
{
    private readonly int _inputs, _outputs, _grid;
    private readonly byte[] _table;

    public SampledTable(int inputs, int outputs, Func<float[], byte[]> sampler)
    {
        if (inputs < 1 || inputs > 15) throw new ArgumentOutOfRangeException(nameof(inputs), inputs, "a sampled transform takes 1 to 15 inputs, as ICC colour spaces have");
        _inputs = inputs;
        _outputs = outputs;
        // About 90,000 points whatever the dimension: 256 steps for one input, 45 for three, 17 for four.
        _grid = Math.Clamp((int)Math.Round(Math.Pow(90000, 1.0 / inputs)), 2, 256);
        int points = (int)Math.Pow(_grid, inputs);
        var input = new float[points * inputs];
        for (int p = 0; p < points; p++)
            // The last input varies fastest.
            for (int d = inputs - 1, rest = p; d >= 0; d--, rest /= _grid)
                input[p * inputs + d] = rest % _grid / (float)(_grid - 1);
        _table = sampler(input);
        if (_table.Length < points * outputs)
            throw new InvalidOperationException($"the sampler returned {_table.Length} bytes for {points} points of {outputs} outputs");
    }

    public void Lookup(ReadOnlySpan<float> input, Span<float> output)
    {
        Span<int> cell = stackalloc int[_inputs];
        Span<float> frac = stackalloc float[_inputs];
        for (int d = 0; d < _inputs; d++)
        {
            float x = RgbColor.Clamp01(input[d]) * (_grid - 1);
            cell[d] = Math.Min((int)x, _grid - 2);
            frac[d] = x - cell[d];
        }
        output.Clear();
        // Sum the 2^n corners of the cell, each weighted by its share of the point.
        for (int corner = 0; corner < 1 << _inputs; corner++)
        {
            float weight = 1;
            int index = 0;
            for (int d = 0; d < _inputs; d++)
            {
                bool high = (corner >> d & 1) != 0;
                weight *= high ? frac[d] : 1 - frac[d];
                index = index * _grid + cell[d] + (high ? 1 : 0);
            }
            if (weight == 0) continue;
            for (int o = 0; o < _outputs; o++) output[o] += weight * _table[index * _outputs + o];
        }
        for (int o = 0; o < _outputs; o++) output[o] /= 255f;
    }
}
