using System.Runtime.CompilerServices;
using System.Text;
using PdfEngine.Core.Content;
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

/// <summary>
/// A font dictionary resolved for drawing: codes to glyphs of <see cref="TrueType"/> (embedded FontFile2, else an
/// installed substitute) or to Type 3 glyph procedures, and their metrics in text space per unit of font size.
/// One instance per dictionary, so its TrueTypeFont, DeviceFont and glyph paths are the same objects on every page.
/// </summary>
internal sealed class PdfFont
{
    private static readonly ConditionalWeakTable<PdfDictionary, PdfFont> s_fonts = new();

    private readonly ushort[] _glyphs = new ushort[256];
    private readonly double[] _widths = new double[256];
    private readonly string?[] _names = new string?[256];
    private readonly Dictionary<int, double[]> _cidWidths = [], _cidVertical = [];
    private readonly double _defaultWidth = 1, _defaultV = 0.88, _defaultW1 = -1;
    private readonly ushort[]? _cidToGid;
    private readonly Dictionary<int, int>? _toUnicode;
    private readonly bool _embedded;
    private readonly PdfDictionary? _charProcs;

    public TrueTypeFont? TrueType { get; }
    /// <summary>2 for Type0 fonts, whose encodings are read as Identity-H/V; 1 for simple fonts.</summary>
    public int CodeBytes { get; } = 1;
    public bool Vertical { get; }
    public bool IsType3 => _charProcs is not null;
    /// <summary>Type 3 glyph space to text space.</summary>
    public Matrix FontMatrix { get; }
    public PdfDictionary? Resources { get; }

    public static PdfFont Get(PdfDictionary font) => s_fonts.GetValue(font, f => new PdfFont(f));

    private PdfFont(PdfDictionary font)
    {
        string subtype = font.GetName("Subtype") ?? "";
        var cidFont = subtype == "Type0" ? font.GetArray("DescendantFonts")?.GetDict(0) : null;
        var descriptor = (cidFont ?? font).GetDict("FontDescriptor");
        int flags = descriptor?.GetInt("Flags") ?? 0;
        string baseFont = (cidFont ?? font).GetName("BaseFont") ?? "";
        if (subtype == "Type3")
        {
            _charProcs = font.GetDict("CharProcs") ?? new PdfDictionary();
            FontMatrix = font.GetArray("FontMatrix") is { Count: 6 } m ? new Matrix(m.GetNumber(0) ?? 0, m.GetNumber(1) ?? 0,
                m.GetNumber(2) ?? 0, m.GetNumber(3) ?? 0, m.GetNumber(4) ?? 0, m.GetNumber(5) ?? 0) : new Matrix(0.001, 0, 0, 0.001, 0, 0);
            Resources = font.GetDict("Resources");
        }
        else if (descriptor?.GetStream("FontFile2") is { } file)
            try { (TrueType, _embedded) = (new TrueTypeFont(file.GetDecodedData()), true); }
            catch (Exception e) when (e is InvalidDataException or PdfException) { }
        TrueType ??= IsType3 ? null : SystemFonts.Find(baseFont, (descriptor?.GetNumber("FontWeight") ?? 400) >= 600,
            (descriptor?.GetNumber("ItalicAngle") ?? 0) != 0, flags);

        if (cidFont is not null)
        {
            CodeBytes = 2;
            Vertical = font.GetName("Encoding") == "Identity-V";
            if (cidFont.GetNumber("DW") is { } dw) _defaultWidth = dw / 1000;
            if (cidFont.GetArray("DW2") is { Count: 2 } dw2) (_defaultV, _defaultW1) = ((dw2.GetNumber(0) ?? 0) / 1000, (dw2.GetNumber(1) ?? 0) / 1000);
            _cidWidths = CidMetrics(cidFont.GetArray("W"), 1);
            _cidVertical = CidMetrics(cidFont.GetArray("W2"), 3);
            if (cidFont.GetStream("CIDToGIDMap") is { } map && map.GetDecodedData() is var b)
                _cidToGid = [.. Enumerable.Range(0, b.Length / 2).Select(i => (ushort)(b[2 * i] << 8 | b[2 * i + 1]))];
            if (!_embedded && font.GetStream("ToUnicode") is { } toUnicode) _toUnicode = ReadToUnicode(toUnicode);
            return;
        }

        // Simple fonts: the base encoding (none for symbolic fonts unless named), then Differences.
        var encoding = font.Get("Encoding");
        bool symbolic = (flags & 4) != 0 || baseFont is "Symbol" or "ZapfDingbats";
        string? baseName = encoding is PdfName n ? n.Value : (encoding as PdfDictionary)?.GetName("BaseEncoding");
        var baseTable = FontEncodings.Get(baseName ?? "") ?? (symbolic || IsType3 ? null : FontEncodings.Get("StandardEncoding"));
        var differences = (encoding as PdfDictionary)?.GetArray("Differences");
        for (int i = 0, code = 0; i < (differences?.Count ?? 0); i++)
        {
            if (differences!.Get(i) is PdfNumber start) code = start.IntValue;
            else if (differences.GetName(i) is { } name && code is >= 0 and < 256) _names[code++] = name;
        }
        int firstChar = font.GetInt("FirstChar") ?? 0;
        var widths = font.GetArray("Widths");
        double? missing = descriptor?.GetNumber("MissingWidth");
        for (int code = 0; code < 256; code++)
        {
            int unicode = _names[code] is { } name ? FontEncodings.UnicodeOf(name) : baseTable?[code] is > '\0' and char c ? c : -1;
            // An embedded symbolic TrueType font is addressed by code through its (3,0) or (1,0) cmap.
            ushort glyph = _embedded && symbolic ? TrueType!.GlyphForCode(code, -1) : (ushort)0;
            _glyphs[code] = glyph != 0 ? glyph : TrueType?.GlyphForCode(code, unicode) ?? 0;
            _widths[code] = widths?.GetNumber(code - firstChar) is { } w ? (IsType3 ? w * FontMatrix.A : w / 1000)
                : missing is { } mw ? mw / 1000 : TrueType?.Advance(_glyphs[code]) ?? 0;
        }
    }

    public ushort Glyph(int code)
    {
        if (CodeBytes == 1) return _glyphs[code & 0xFF];
        if (_embedded) return _cidToGid is null ? (ushort)code : code < _cidToGid.Length ? _cidToGid[code] : (ushort)0;
        return _toUnicode?.GetValueOrDefault(code, -1) is int u and >= 0 ? TrueType?.GlyphForUnicode(u) ?? 0 : (ushort)0;
    }

    /// <summary>The horizontal displacement w0 for a font size of 1.</summary>
    public double Width(int code) => CodeBytes == 1 ? _widths[code & 0xFF] : _cidWidths.TryGetValue(code, out var w) ? w[0] : _defaultWidth;

    /// <summary>Vertical writing: the displacement w1 (negative: down) and the position vector from the glyph's origin
    /// to the pen, for a font size of 1.</summary>
    public (double W1, double Vx, double Vy) VerticalMetrics(int code) =>
        _cidVertical.TryGetValue(code, out var v) ? (v[0], v[1], v[2]) : (_defaultW1, Width(code) / 2, _defaultV);

    public PdfStream? CharProc(int code) => _names[code & 0xFF] is { } name ? _charProcs?.GetStream(name) : null;

    /// <summary>W (n = 1: width) or W2 (n = 3: w1, vx, vy) of a CID font, in units of 1/1000 made per font size 1.</summary>
    private static Dictionary<int, double[]> CidMetrics(PdfArray? w, int n)
    {
        var result = new Dictionary<int, double[]>();
        for (int i = 0; w is not null && i + 1 < w.Count;)
        {
            int first = (int)(w.GetNumber(i) ?? 0);
            if (w.GetArray(i + 1) is { } list)
            {
                var v = list.ToNumbers().Select(x => x / 1000).ToArray();
                for (int k = 0; k + n <= v.Length; k += n) result[first + k / n] = v[k..(k + n)];
                i += 2;
            }
            else
            {
                var v = Enumerable.Range(i + 2, n).Select(k => (w.GetNumber(k) ?? 0) / 1000).ToArray();
                for (int c = Math.Max(first, 0), last = (int)Math.Min(w.GetNumber(i + 1) ?? 0, 0xFFFF); c <= last; c++) result[c] = v;
                i += 2 + n;
            }
        }
        return result;
    }

    /// <summary>The bfchar and bfrange entries of a ToUnicode CMap, each code to its first Unicode character.</summary>
    private static Dictionary<int, int> ReadToUnicode(PdfStream cmap)
    {
        static int Code(PdfString s) => s.Bytes.Aggregate(0, (v, b) => v << 8 | b);
        static int First(PdfString s) => Encoding.BigEndianUnicode.GetString(s.Bytes) is { Length: > 0 } t ? char.IsSurrogatePair(t, 0) ? char.ConvertToUtf32(t, 0) : t[0] : -1;
        var map = new Dictionary<int, int>();
        foreach (var op in ContentReader.Read(cmap.GetDecodedData()))
        {
            var o = op.Operands;
            if (op.Operator == "endbfchar")
                for (int i = 0; i + 1 < o.Count; i += 2)
                {
                    if (o[i] is PdfString src && o[i + 1] is PdfString dst) map[Code(src)] = First(dst);
                }
            else if (op.Operator == "endbfrange")
                for (int i = 0; i + 2 < o.Count; i += 3)
                {
                    if (o[i] is not PdfString lo || o[i + 1] is not PdfString hi) continue;
                    for (int c = Code(lo), last = Math.Min(Code(hi), c + 0xFFFF), k = 0; c <= last; c++, k++)
                        if (o[i + 2] is PdfString dst) map[c] = First(dst) + k;
                        else if (o[i + 2] is PdfArray a && a.Get(k) is PdfString each) map[c] = First(each);
                }
        }
        return map;
    }
}
