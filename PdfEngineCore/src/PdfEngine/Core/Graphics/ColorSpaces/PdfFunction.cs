/*
 * Evaluates PDF functions that map input numbers to output numbers. Create resolves the object,
 * builds a subclass from FunctionType (or a Joined function for an array), and only then sets the
 * domain and range from the dictionary. Evaluate clamps the inputs to the domain, runs the
 * subclass's Compute, turns index errors into PdfException, and clamps the outputs to Range.
 * Stitching and Joined call Create recursively and share one depth counter. Compute methods read
 * the base class's _domain and _range, so they rely on Create having filled them after
 * construction.
 */
namespace PdfEngine.Core.Graphics.ColorSpaces;

/// <summary>PDF functions: type 0 (sampled), 2 (exponential), 3 (stitching) and 4 (PostScript calculator).</summary>
internal abstract class PdfFunction
{
    /// <summary>
    /// Defaults to one input over 0..1. Create replaces it from Domain, and Joined empties it so
    /// inputs are not clamped at that level.
    /// </summary>
    private double[] _domain = [0, 1];
    private double[]? _range;

    public double[] Evaluate(params double[] input)
    {
        var x = new double[input.Length];
        for (int i = 0; i < x.Length; i++)
            x[i] = 2 * i + 1 < _domain.Length ? Math.Clamp(input[i], _domain[2 * i], Math.Max(_domain[2 * i], _domain[2 * i + 1])) : input[i];
        double[] y;
        // Arrays shorter than the function's dimensions show up here.
        try { y = Compute(x); }
        catch (IndexOutOfRangeException) { throw new PdfException("a function's arrays do not match its inputs and outputs"); }
        if (_range is not null)
            for (int i = 0; i < y.Length && 2 * i + 1 < _range.Length; i++) y[i] = Math.Clamp(y[i], _range[2 * i], Math.Max(_range[2 * i], _range[2 * i + 1]));
        return y;
    }

    protected abstract double[] Compute(double[] x);

    /// <summary>A function dictionary or stream, or an array of one-output functions read as one function.</summary>
    public static PdfFunction Create(PdfObject obj, int depth = 0)
    {
        obj = obj.Resolve();
        // The depth grows on every nested Create, through both arrays and stitching parts, so
        // cyclic references stop after nine levels.
        if (depth > 8) throw new PdfException("functions nested too deeply");
        // The parts clamp their own domains.
        if (obj is PdfArray a) return new Joined([.. a.Items.Select(f => Create(f, depth + 1))]) { _domain = [] };
        var dict = (obj as PdfStream)?.Dictionary ?? obj as PdfDictionary ?? throw new PdfException("a function is neither a dictionary nor a stream");
        // Types 0 and 4 need stream data. A plain dictionary with those types falls to the last
        // arm and is reported as unsupported, as is a missing or unknown type.
        PdfFunction f = dict.GetInt("FunctionType") switch
        {
            0 when obj is PdfStream s => new Sampled(dict, s.GetDecodedData()),
            2 => new Exponential(dict),
            3 => new Stitching(dict, depth),
            4 when obj is PdfStream s => new PostScript(s.GetDecodedData()),
            var t => throw new PdfException($"unsupported function type {t}"),
        };
        // This runs after the constructor, so constructors cannot see Domain. A function without
        // Domain keeps 0..1.
        f._domain = dict.GetArray("Domain")?.ToNumbers() ?? f._domain;
        f._range = dict.GetArray("Range")?.ToNumbers();
        return f;
    }

    /// <summary>
    /// Maps x linearly from x0..x1 onto y0..y1, so 0.5 in 0..1 onto 10..20 gives 15. A zero-width
    /// source returns y0 instead of dividing by zero.
    /// </summary>
    private static double Interpolate(double x, double x0, double x1, double y0, double y1) => x1 == x0 ? y0 : y0 + (x - x0) * (y1 - y0) / (x1 - x0);

    private sealed class Joined(PdfFunction[] parts) : PdfFunction
    {
        /// <summary>
        /// Each part gets the whole input vector, and only its first output is kept. The result has
        /// one output per part.
        /// </summary>
        protected override double[] Compute(double[] x) => [.. parts.Select(p => p.Evaluate(x)[0])];
    }

    private sealed class Exponential(PdfDictionary d) : PdfFunction
    {
        /// <summary>
        /// The output count follows C0. Missing C0 and C1 default to [0] and [1], and any C1 entry
        /// shorter than C0 counts as 1.
        /// </summary>
        private readonly double[] _c0 = d.GetArray("C0")?.ToNumbers() ?? [0], _c1 = d.GetArray("C1")?.ToNumbers() ?? [1];
        private readonly double _n = d.GetNumber("N") ?? 1;

        protected override double[] Compute(double[] x)
        {
            double p = Math.Pow(x[0], _n);
            // With N = 2 and x = 0.5, p = 0.25, so the default C0 and C1 give 0.25.
            return [.. _c0.Select((c, i) => c + p * ((i < _c1.Length ? _c1[i] : 1) - c))];
        }
    }

    private sealed class Stitching : PdfFunction
    {
        private readonly PdfFunction[] _parts;
        private readonly double[] _bounds, _encode;

        public Stitching(PdfDictionary d, int depth)
        {
            _parts = [.. (d.GetArray("Functions")?.Items ?? []).Select(f => Create(f, depth + 1))];
            if (_parts.Length == 0) throw new PdfException("a stitching function has no functions");
            _bounds = d.GetArray("Bounds")?.ToNumbers() ?? [];
            _encode = d.GetArray("Encode")?.ToNumbers() ?? [];
        }

        protected override double[] Compute(double[] x)
        {
            int k = 0;
            while (k < _bounds.Length && k < _parts.Length - 1 && x[0] >= _bounds[k]) k++;
            // The chosen part's subdomain runs from the bound before it to the bound after it, or
            // to the domain's ends. For k = 1 that is 0.3..0.7.
            double lo = k == 0 ? _domain[0] : _bounds[k - 1], hi = k < _bounds.Length ? _bounds[k] : _domain[1];
            // A missing Encode pair maps the subdomain onto 0..1, so 0.5 in 0.3..0.7 becomes 0.5
            // for the part.
            double e0 = 2 * k < _encode.Length ? _encode[2 * k] : 0, e1 = 2 * k + 1 < _encode.Length ? _encode[2 * k + 1] : 1;
            return _parts[k].Evaluate(Interpolate(x[0], lo, hi, e0, e1));
        }
    }

    private sealed class Sampled : PdfFunction
    {
        private readonly int[] _size;
        private readonly int _bps, _outputs;
        private readonly double[] _encode, _decode;
        private readonly byte[] _data;

        public Sampled(PdfDictionary d, byte[] data)
        {
            // Size defaults to two samples in one dimension, and each size is forced to at least 1
            // so later strides and cells stay positive.
            _size = [.. (d.GetArray("Size")?.ToNumbers() ?? [2]).Select(v => Math.Max(1, (int)v))];
            _bps = d.GetInt("BitsPerSample") ?? 8;
            var range = d.GetArray("Range")?.ToNumbers() ?? throw new PdfException("a sampled function has no Range");
            // The output count is the number of Range pairs, so Range is required.
            _outputs = range.Length / 2;
            // By default each dimension's input maps onto the full sample range 0..size−1.
            _encode = d.GetArray("Encode")?.ToNumbers() ?? [.. _size.SelectMany(s => new double[] { 0, s - 1 })];
            _decode = d.GetArray("Decode")?.ToNumbers() ?? range;
            _data = data;
        }

        private double Sample(long index)
        {
            // Samples are packed as a bit stream, most significant bit first, so a sample can
            // start in the middle of a byte. Bits past the data's end read as 0.
            long bit = index * _bps;
            ulong v = 0;
            for (int i = 0; i < _bps; i++, bit++)
                v = v << 1 | (uint)(bit / 8 < _data.Length ? (_data[bit / 8] >> (7 - (int)(bit % 8))) & 1 : 0);
            // The raw value is scaled to 0..1. With 8 bits, 255 becomes 1.0.
            return v / (Math.Pow(2, _bps) - 1);
        }

        protected override double[] Compute(double[] x)
        {
            int m = _size.Length;
            var cell = new int[m];
            var frac = new double[m];
            for (int i = 0; i < m; i++)
            {
                // The input goes from its domain through Encode to a position on the grid, clamped
                // to 0..size−1.
                double e = Math.Clamp(Interpolate(x[i], _domain[2 * i], _domain[2 * i + 1], _encode[2 * i], _encode[2 * i + 1]), 0, _size[i] - 1);
                // The cell is capped at size−2 so that cell+1 stays on the grid. With size 5 and e
                // = 4, the cell is 3 and frac is 1.
                cell[i] = Math.Min((int)e, Math.Max(0, _size[i] - 2));
                // A single-sample dimension has no neighbour, so frac is 0 and only the low corner
                // gets any weight.
                frac[i] = _size[i] == 1 ? 0 : e - cell[i];
            }
            var y = new double[_outputs];
            // Multilinear: every corner of the cell weighted by its share; the first input varies fastest.
            for (int corner = 0; corner < 1 << m; corner++)
            {
                double w = 1;
                long index = 0, stride = 1;
                for (int i = 0; i < m; i++)
                {
                    bool high = (corner >> i & 1) != 0;
                    w *= high ? frac[i] : 1 - frac[i];
                    // The stride grows with each earlier dimension, so the first input varies
                    // fastest. A high corner on a size-1 dimension keeps index 0.
                    index += (cell[i] + (high && _size[i] > 1 ? 1 : 0)) * stride;
                    stride *= _size[i];
                }
                if (w == 0) continue;
                // Outputs are interleaved per sample point, so output j of point p is sample
                // p·outputs + j.
                for (int j = 0; j < _outputs; j++) y[j] += w * Sample(index * _outputs + j);
            }
            // The interpolated 0..1 value is mapped onto each output's Decode pair, which defaults
            // to Range.
            for (int j = 0; j < _outputs; j++) y[j] = _decode[2 * j] + y[j] * (_decode[2 * j + 1] - _decode[2 * j]);
            return y;
        }
    }

    /// <summary>The calculator subset of PostScript; booleans live on the stack as 1 and 0 with a flag.</summary>
    private sealed class PostScript : PdfFunction
    {
        /// <summary>
        /// Holds doubles, bools, operator names as strings, and nested lists for { } blocks.
        /// </summary>
        private readonly List<object> _program;

        public PostScript(byte[] code)
        {
            var lexer = new PdfLexer(code);
            if (lexer.ReadObject() is not PdfKeyword { Value: "{" }) throw new PdfException("a PostScript function does not start with {");
            _program = Parse(lexer, 0);
        }

        private static List<object> Parse(PdfLexer lexer, int depth)
        {
            if (depth > 32) throw new PdfException("PostScript function nested too deeply");
            var list = new List<object>();
            while (true)
            {
                switch (lexer.ReadObject())
                {
                    // A closing brace ends the current block. End of input ends every open level
                    // without an error.
                    case null or PdfKeyword { Value: "}" }: return list;
                    case PdfKeyword { Value: "{" }: list.Add(Parse(lexer, depth + 1)); break;
                    case PdfNumber n: list.Add(n.Value); break;
                    case PdfBool b: list.Add(b.Value); break;
                    case PdfKeyword k: list.Add(k.Value); break;
                }
            }
        }

        protected override double[] Compute(double[] x)
        {
            // The inputs start on the stack as plain numbers, first input deepest.
            var stack = new List<(double V, bool B)>(x.Select(v => (v, false)));
            Run(_program, stack);
            // With Range, the top n entries are returned, where n is the number of Range pairs.
            // Without Range, the whole stack is returned, bottom first.
            int n = _range is null ? stack.Count : _range.Length / 2;
            return [.. stack.Skip(Math.Max(0, stack.Count - n)).Select(e => e.V)];
        }

        private static void Run(List<object> program, List<(double V, bool B)> s)
        {
            (double V, bool B) Pop() { if (s.Count == 0) throw new PdfException("PostScript stack underflow"); var e = s[^1]; s.RemoveAt(s.Count - 1); return e; }
            double P() => Pop().V;
            void Num(double v) => s.Add((v, false));
            void Bool(bool v) => s.Add((v ? 1 : 0, true));
            for (int i = 0; i < program.Count; i++)
            {
                if (program[i] is double d) { Num(d); continue; }
                if (program[i] is bool bv) { Bool(bv); continue; }
                if (program[i] is List<object> block)
                {
                    // A block is only ever an operand of if / ifelse.
                    if (i + 1 < program.Count && program[i + 1] is "if") { if (P() != 0) Run(block, s); i++; }
                    else if (i + 2 < program.Count && program[i + 1] is List<object> other && program[i + 2] is "ifelse") { Run(P() != 0 ? block : other, s); i += 2; }
                    continue;
                }
                double a, b;
                switch ((string)program[i])
                {
                    case "add": b = P(); Num(P() + b); break;
                    case "sub": b = P(); Num(P() - b); break;
                    case "mul": b = P(); Num(P() * b); break;
                    // A zero divisor pushes 0 for div, idiv and mod instead of failing.
                    case "div": b = P(); a = P(); Num(b == 0 ? 0 : a / b); break;
                    case "idiv": b = P(); a = P(); Num(b == 0 ? 0 : Math.Truncate(a / b)); break;
                    case "mod": b = P(); a = P(); Num(b == 0 ? 0 : a % b); break;
                    case "neg": Num(-P()); break;
                    case "abs": Num(Math.Abs(P())); break;
                    case "ceiling": Num(Math.Ceiling(P())); break;
                    case "floor": Num(Math.Floor(P())); break;
                    // Rounds halves upward, so −2.5 becomes −2 and 2.5 becomes 3.
                    case "round": Num(Math.Floor(P() + 0.5)); break;
                    case "truncate" or "cvi": Num(Math.Truncate(P())); break;
                    case "cvr": break;
                    case "sqrt": Num(Math.Sqrt(Math.Max(0, P()))); break;
                    case "sin": Num(Math.Sin(P() * Math.PI / 180)); break;
                    case "cos": Num(Math.Cos(P() * Math.PI / 180)); break;
                    // The angle is in degrees folded into 0..360. For example, 1 0 atan gives 90,
                    // and −1 0 atan gives 270.
                    case "atan": b = P(); a = P(); Num((Math.Atan2(a, b) * 180 / Math.PI + 360) % 360); break;
                    case "exp": b = P(); Num(Math.Pow(P(), b)); break;
                    case "ln": Num(Math.Log(P())); break;
                    case "log": Num(Math.Log10(P())); break;
                    case "eq": b = P(); Bool(P() == b); break;
                    case "ne": b = P(); Bool(P() != b); break;
                    case "gt": b = P(); Bool(P() > b); break;
                    case "ge": b = P(); Bool(P() >= b); break;
                    case "lt": b = P(); Bool(P() < b); break;
                    case "le": b = P(); Bool(P() <= b); break;
                    case "and" or "or" or "xor":
                    {
                        var (y, yb) = Pop();
                        var (z, zb) = Pop();
                        // The operands are truncated to integers. The result is a boolean only
                        // when both operands were booleans.
                        long r = (string)program[i] switch { "and" => (long)z & (long)y, "or" => (long)z | (long)y, _ => (long)z ^ (long)y };
                        s.Add((r, yb && zb));
                        break;
                    }
                    // A boolean flips between 1 and 0, while a number gets its bitwise complement.
                    case "not": { var (v, isBool) = Pop(); s.Add(isBool ? (v == 0 ? 1 : 0, true) : (~(long)v, false)); break; }
                    // A positive shift moves bits left and a negative shift moves them right.
                    case "bitshift": b = P(); a = P(); Num(b >= 0 ? (long)a << (int)b : (long)a >> (int)-b); break;
                    case "true": Bool(true); break;
                    case "false": Bool(false); break;
                    case "pop": Pop(); break;
                    case "dup": { var e = Pop(); s.Add(e); s.Add(e); break; }
                    case "exch": { var e = Pop(); var f = Pop(); s.Add(e); s.Add(f); break; }
                    case "copy": { int n = (int)P(); if (n < 0 || n > s.Count) throw new PdfException("PostScript copy out of range"); s.AddRange(s.GetRange(s.Count - n, n)); break; }
                    // 0 index duplicates the top entry, and n index copies the entry n places
                    // below the top.
                    case "index": { int n = (int)P(); if (n < 0 || n >= s.Count) throw new PdfException("PostScript index out of range"); s.Add(s[s.Count - 1 - n]); break; }
                    case "roll":
                    {
                        int j = (int)P(), n = (int)P();
                        if (n < 0 || n > s.Count) throw new PdfException("PostScript roll out of range");
                        if (n == 0) break;
                        var part = s.GetRange(s.Count - n, n);
                        // The shift is folded into 0..n−1, so −1 with n = 3 becomes 2. Entry k of
                        // the rolled part moves to position (k+j) mod n, so a b c with 3 1 roll
                        // becomes c a b.
                        j = ((j % n) + n) % n;
                        for (int k = 0; k < n; k++) s[s.Count - n + (k + j) % n] = part[k];
                        break;
                    }
                    default: throw new PdfException($"unknown PostScript operator '{program[i]}'");
                }
            }
        }
    }
}
