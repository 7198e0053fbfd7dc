using System.Text;
using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Rendering;

/// <summary>
/// A TrueType font (or a collection's first face) read for drawing: glyph outlines in em units
/// (1 = the font size), advance widths and the cmap lookups a PDF font selects glyphs through.
/// </summary>
public sealed class TrueTypeFont
{
    private readonly byte[] _d;
    private readonly int _face;
    private readonly List<(string Tag, int Entry, int Offset, int Length)> _tables = new();
    private readonly int _loca = -1, _glyf = -1, _glyfLength, _hmtx = -1, _metrics, _unicode = -1, _symbol = -1, _mac = -1;
    private readonly bool _longLoca;
    private readonly double _scale;
    private readonly PdfPath?[] _glyphs;
    private readonly PdfPath _empty = new();
    private DeviceFont? _device;

    public TrueTypeFont(byte[] data)
    {
        _d = data;
        _face = data.Length >= 16 && U32(0) == 0x74746366 ? (int)U32(12) : 0; // 'ttcf'
        for (int i = 0, n = U16(_face + 4); i < n; i++)
        {
            int e = _face + 12 + 16 * i, offset = (int)U32(e + 8), length = (int)U32(e + 12);
            _tables.Add((Encoding.ASCII.GetString(_d, e, 4), e, offset, length));
        }
        int head = Table("head") ?? throw new InvalidDataException("the TrueType font has no head table");
        int maxp = Table("maxp") ?? throw new InvalidDataException("the TrueType font has no maxp table");
        int unitsPerEm = U16(head + 18);
        _scale = 1.0 / (unitsPerEm is >= 16 and <= 16384 ? unitsPerEm : 1000);
        _longLoca = S16(head + 50) != 0;
        _glyphs = new PdfPath?[U16(maxp + 4)];
        if (Table("loca") is int loca && Table("glyf") is int glyf)
            (_loca, _glyf, _glyfLength) = (loca, glyf, _tables.First(t => t.Tag == "glyf").Length);
        if (Table("hhea") is int hhea && Table("hmtx") is int hmtx && U16(hhea + 34) > 0)
            (_hmtx, _metrics) = (hmtx, U16(hhea + 34));
        if (Table("cmap") is int cmap)
        {
            int best = 0;
            for (int i = 0, n = U16(cmap + 2); i < n; i++)
            {
                int r = cmap + 4 + 8 * i, platform = U16(r), encoding = U16(r + 2), sub = cmap + (int)U32(r + 4);
                int format = U16(sub);
                if (platform == 0 || platform == 3 && encoding is 1 or 10)
                {
                    // Format 12 reaches beyond the BMP, so it wins over a format 4 of the same font.
                    int rank = format == 12 ? 2 : 1;
                    if (rank > best) (_unicode, best) = (sub, rank);
                }
                else if (platform == 3 && encoding == 0) _symbol = sub;
                else if (platform == 1 && encoding == 0) _mac = sub;
            }
        }
    }

    public int GlyphCount => _glyphs.Length;

    /// <summary>The font as a single TrueType face for a device's native text; the same object every time.</summary>
    public DeviceFont Device => LazyInitializer.EnsureInitialized(ref _device,
        () => new DeviceFont(_face == 0 ? _d : FirstFace()));

    public ushort GlyphForUnicode(int unicode) => Lookup(_unicode, unicode);

    /// <summary>Through the (3,0) symbol cmap, which puts a simple font's codes at 0xF000 + code (or at the code).</summary>
    public ushort GlyphForSymbol(int code) => Lookup(_symbol, 0xF000 + code) is var g and not 0 ? g : Lookup(_symbol, code);

    public ushort GlyphForMac(int code) => Lookup(_mac, code);

    /// <summary>
    /// A simple font's glyph for <paramref name="code"/>: by its Unicode value (-1 if none) through a
    /// Unicode cmap, else through the symbol or Mac cmap by code, else the code itself when the font
    /// has no cmap at all (as subset fonts made for one document may).
    /// </summary>
    public ushort GlyphForCode(int code, int unicode)
    {
        ushort g = unicode >= 0 ? GlyphForUnicode(unicode) : (ushort)0;
        if (g == 0) g = GlyphForSymbol(code);
        if (g == 0) g = GlyphForMac(code);
        return g == 0 && _unicode < 0 && _symbol < 0 && _mac < 0 && code < _glyphs.Length ? (ushort)code : g;
    }

    /// <summary>The advance width in em units.</summary>
    public double Advance(int glyph)
    {
        if (_hmtx < 0 || glyph < 0) return 0;
        try { return U16(_hmtx + 4 * Math.Min(glyph, _metrics - 1)) * _scale; }
        catch (InvalidDataException) { return 0; }
    }

    /// <summary>
    /// The outline in em units, quadratic segments as exact cubics. Cached: every request for one
    /// glyph returns the same path object. A glyph the font cannot give is an empty path.
    /// </summary>
    public PdfPath Glyph(int glyph)
    {
        if ((uint)glyph >= (uint)_glyphs.Length) return _empty;
        if (Volatile.Read(ref _glyphs[glyph]) is { } cached) return cached;
        var path = new PdfPath();
        try { AddGlyph(path, glyph, new Matrix(_scale, 0, 0, _scale, 0, 0), 0); }
        catch (InvalidDataException) { path = new PdfPath(); } // a half-read outline would draw garbage
        return Interlocked.CompareExchange(ref _glyphs[glyph], path, null) ?? path;
    }

    private void AddGlyph(PdfPath path, int glyph, Matrix m, int depth)
    {
        if (_glyf < 0 || depth > 8) return;
        int start = Loca(glyph), end = Loca(glyph + 1);
        if (end <= start || end > _glyfLength) return;
        int o = _glyf + start, contours = S16(o);
        if (contours < 0)
        {
            int p = o + 10, flags;
            do
            {
                flags = U16(p);
                int component = U16(p + 2);
                double dx, dy, a = 1, b = 0, c = 0, d = 1;
                if ((flags & 1) != 0) { dx = S16(p + 4); dy = S16(p + 6); p += 8; }
                else { dx = (sbyte)B(p + 4); dy = (sbyte)B(p + 5); p += 6; }
                if ((flags & 2) == 0) dx = dy = 0; // anchored by matching points, which is rare: left at the origin
                if ((flags & 8) != 0) { a = d = F2Dot14(p); p += 2; }
                else if ((flags & 0x40) != 0) { a = F2Dot14(p); d = F2Dot14(p + 2); p += 4; }
                else if ((flags & 0x80) != 0) { a = F2Dot14(p); b = F2Dot14(p + 2); c = F2Dot14(p + 4); d = F2Dot14(p + 6); p += 8; }
                if ((flags & 0x800) != 0) (dx, dy) = (a * dx + c * dy, b * dx + d * dy);
                if (component < _glyphs.Length) AddGlyph(path, component, new Matrix(a, b, c, d, dx, dy).Multiply(m), depth + 1);
            } while ((flags & 0x20) != 0);
            return;
        }
        if (contours == 0) return;
        int total = U16(o + 10 + 2 * (contours - 1)) + 1;
        int q = o + 10 + 2 * contours;
        q += 2 + U16(q);
        var flag = new byte[total];
        for (int i = 0; i < total;)
        {
            byte f = B(q++);
            flag[i++] = f;
            if ((f & 8) != 0)
                for (int repeat = B(q++); repeat > 0 && i < total; repeat--) flag[i++] = f;
        }
        var x = new double[total];
        var y = new double[total];
        foreach (var (coords, shortBit, sameBit) in new[] { (x, 2, 0x10), (y, 4, 0x20) })
        {
            int v = 0;
            for (int i = 0; i < total; i++)
            {
                if ((flag[i] & shortBit) != 0) v += (flag[i] & sameBit) != 0 ? B(q++) : -B(q++);
                else if ((flag[i] & sameBit) == 0) { v += S16(q); q += 2; }
                coords[i] = v;
            }
        }
        for (int i = 0; i < total; i++) (x[i], y[i]) = m.Transform(x[i], y[i]);
        for (int c = 0, s = 0; c < contours; c++)
        {
            int e = U16(o + 10 + 2 * c);
            if (e >= total) throw Damaged();
            if (e >= s) Contour(path, x, y, flag, s, e);
            s = e + 1;
        }
    }

    /// <summary>One closed contour; an off-curve point between two others implies the on-curve midpoint.</summary>
    private static void Contour(PdfPath path, double[] x, double[] y, byte[] flag, int s, int e)
    {
        int from = s, to = e;
        double sx, sy;
        if ((flag[s] & 1) != 0) { (sx, sy) = (x[s], y[s]); from++; }
        else if ((flag[e] & 1) != 0) { (sx, sy) = (x[e], y[e]); to--; }
        else (sx, sy) = ((x[s] + x[e]) / 2, (y[s] + y[e]) / 2);
        path.MoveTo(sx, sy);
        double cx = sx, cy = sy, qx = 0, qy = 0;
        bool pending = false;
        void Quad(double ex, double ey)
        {
            path.CurveTo(cx + 2 * (qx - cx) / 3, cy + 2 * (qy - cy) / 3, ex + 2 * (qx - ex) / 3, ey + 2 * (qy - ey) / 3, ex, ey);
            (cx, cy) = (ex, ey);
        }
        for (int i = from; i <= to; i++)
        {
            if ((flag[i] & 1) != 0)
            {
                if (pending) Quad(x[i], y[i]);
                else { path.LineTo(x[i], y[i]); (cx, cy) = (x[i], y[i]); }
                pending = false;
            }
            else
            {
                if (pending) Quad((qx + x[i]) / 2, (qy + y[i]) / 2);
                (qx, qy, pending) = (x[i], y[i], true);
            }
        }
        if (pending) Quad(sx, sy);
        path.Close();
    }

    private ushort Lookup(int sub, int c)
    {
        if (sub < 0 || c < 0) return 0;
        try
        {
            switch (U16(sub))
            {
                case 0: return c < 256 ? B(sub + 6 + c) : (ushort)0;
                case 6:
                    int first = U16(sub + 6);
                    return c >= first && c < first + U16(sub + 8) ? (ushort)U16(sub + 10 + 2 * (c - first)) : (ushort)0;
                case 4:
                    int segX2 = U16(sub + 6);
                    for (int i = 0; i < segX2; i += 2)
                    {
                        if (c > U16(sub + 14 + i)) continue;
                        int start = U16(sub + 16 + segX2 + i), delta = U16(sub + 16 + 2 * segX2 + i), r = sub + 16 + 3 * segX2 + i;
                        if (c < start) return 0;
                        if (U16(r) == 0) return (ushort)(c + delta);
                        int g = U16(r + U16(r) + 2 * (c - start));
                        return g == 0 ? (ushort)0 : (ushort)(g + delta);
                    }
                    return 0;
                case 12:
                    for (long i = 0, n = U32(sub + 12); i < n; i++)
                    {
                        int g = checked(sub + 16 + (int)i * 12);
                        if (c >= U32(g) && c <= U32(g + 4)) return (ushort)(U32(g + 8) + (uint)c - U32(g));
                    }
                    return 0;
                default: return 0;
            }
        }
        catch (Exception ex) when (ex is InvalidDataException or OverflowException) { return 0; }
    }

    /// <summary>The first face of a collection as a stand-alone font file: directory, then its tables.</summary>
    private byte[] FirstFace()
    {
        int size = 12 + 16 * _tables.Count + _tables.Sum(t => (t.Length + 3) & ~3);
        var result = new byte[size];
        Array.Copy(_d, _face, result, 0, 12);
        int at = 12 + 16 * _tables.Count;
        for (int i = 0; i < _tables.Count; i++)
        {
            var t = _tables[i];
            if (t.Offset < 0 || t.Length < 0 || t.Offset > _d.Length - t.Length) throw Damaged();
            Array.Copy(_d, t.Entry, result, 12 + 16 * i, 8);
            Put32(result, 12 + 16 * i + 8, at);
            Put32(result, 12 + 16 * i + 12, t.Length);
            Array.Copy(_d, t.Offset, result, at, t.Length);
            at += (t.Length + 3) & ~3;
        }
        return result;
    }

    private static void Put32(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

    private int? Table(string tag) => _tables.FindIndex(t => t.Tag == tag) is var i and >= 0 ? _tables[i].Offset : null;

    private int Loca(int glyph) => _longLoca ? (int)Math.Min(U32(_loca + 4 * glyph), int.MaxValue) : 2 * U16(_loca + 2 * glyph);

    private byte B(int o) => o >= 0 && o < _d.Length ? _d[o] : throw Damaged();
    private int U16(int o) => B(o) << 8 | B(o + 1);
    private short S16(int o) => (short)U16(o);
    private uint U32(int o) => (uint)U16(o) << 16 | (uint)U16(o + 2);
    private double F2Dot14(int o) => S16(o) / 16384.0;

    private static InvalidDataException Damaged() => new("the TrueType font is damaged: a table points past the end of the font");
}
