using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Text;

namespace PdfEngine.Core.Rendering;

/// <summary>
/// Finds an installed TrueType font to stand in for a PDF font that embeds none, or embeds a kind
/// (Type1, CFF) that is drawn through a substitute. The font folders are scanned once.
/// </summary>
public static class SystemFonts
{
    private sealed record Face(string Path, string Family, bool Bold, bool Italic);

    private static readonly string[] s_sans = ["arial", "helvetica", "liberationsans", "nimbussans", "dejavusans", "freesans", "notosans", "verdana"];
    private static readonly string[] s_serif = ["timesnewroman", "times", "liberationserif", "nimbusroman", "dejavuserif", "freeserif", "notoserif", "georgia"];
    private static readonly string[] s_mono = ["couriernew", "courier", "liberationmono", "nimbusmonops", "dejavusansmono", "freemono", "notosansmono", "consolas"];
    private static readonly string[] s_symbol = ["symbol", "standardsymbolsps", "opensymbol"];
    private static readonly string[] s_dingbats = ["zapfdingbats", "dingbats", "d050000l"];

    private static readonly Lazy<List<Face>> s_faces = new(Scan);
    private static readonly ConcurrentDictionary<string, Lazy<TrueTypeFont?>> s_loaded = new();

    /// <summary>
    /// The installed font that best stands in for <paramref name="baseFont"/> (a subset prefix and
    /// style suffixes such as -BoldItalic or ,Bold are understood), with the wanted weight and style;
    /// <paramref name="flags"/> are the font descriptor's (fixed pitch, serif, italic, force bold),
    /// which choose the kind of face for a name not known here. Null when no font is installed.
    /// </summary>
    public static TrueTypeFont? Find(string baseFont, bool bold, bool italic, int flags)
    {
        string name = baseFont.Length > 7 && baseFont[6] == '+' ? baseFont[7..] : baseFont;
        string lower = name.ToLowerInvariant();
        bold |= (flags & 0x40000) != 0 || lower.Contains("bold") || lower.Contains("black") || lower.Contains("heavy") || lower.Contains("demi");
        italic |= (flags & 0x40) != 0 || lower.Contains("italic") || lower.Contains("oblique");
        int cut = name.IndexOfAny(['-', ',']);
        string family = Key(cut < 0 ? name : name[..cut]);
        // Style words and the PostScript MT/PS endings may also sit in the family part (ArialBoldMT).
        for (bool stripped = true; stripped;)
        {
            stripped = false;
            foreach (var end in (string[])["mt", "ps", "bold", "italic", "oblique", "regular"])
                if (family.Length > end.Length + 2 && family.EndsWith(end)) { family = family[..^end.Length]; stripped = true; }
        }
        string[] kind = family.StartsWith("helvetica") || family.StartsWith("arial") ? s_sans
            : family.StartsWith("times") ? s_serif
            : family.StartsWith("courier") ? s_mono
            : family == "symbol" ? s_symbol
            : family.Contains("dingbats") ? s_dingbats
            : (flags & 1) != 0 ? s_mono : (flags & 2) != 0 ? s_serif : s_sans;
        var faces = s_faces.Value;
        int Mismatch(Face f) => (f.Bold != bold ? 2 : 0) + (f.Italic != italic ? 1 : 0);
        foreach (var key in ((string[])[family, .. kind, .. s_sans]).Distinct())
            if (faces.Where(f => f.Family == key).MinBy(Mismatch) is { } face && Load(face.Path) is { } font)
                return font;
        // Any text is more useful than none.
        return faces.MinBy(Mismatch) is { } any ? Load(any.Path) : null;
    }

    private static TrueTypeFont? Load(string path) => s_loaded.GetOrAdd(path, p => new Lazy<TrueTypeFont?>(() =>
    {
        try { return new TrueTypeFont(File.ReadAllBytes(p)); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or InvalidDataException) { return null; }
    })).Value;

    private static string Key(string family) => new(family.Where(char.IsAsciiLetterOrDigit).Select(char.ToLowerInvariant).ToArray());

    private static List<Face> Scan()
    {
        string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        string[] folders = [Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts",
            Path.Combine(home, ".fonts"), Path.Combine(home, ".local", "share", "fonts")];
        var options = new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true };
        return folders.Where(d => d.Length > 0 && Directory.Exists(d)).Distinct()
            .SelectMany(d => Directory.EnumerateFiles(d, "*", options).Order(StringComparer.Ordinal))
            .Where(f => Path.GetExtension(f).ToLowerInvariant() is ".ttf" or ".ttc" or ".otf")
            .Select(Probe).OfType<Face>().ToList();
    }

    /// <summary>Family and style of a font file's first face, reading only its directory, head and name
    /// tables; null for a file that is unreadable or has no TrueType outlines.</summary>
    private static Face? Probe(string path)
    {
        try
        {
            using var file = File.OpenRead(path);
            byte[] Read(long at, uint length)
            {
                var bytes = new byte[Math.Min(length, 1 << 20)];
                file.Position = at;
                file.ReadExactly(bytes);
                return bytes;
            }
            var header = Read(0, 12);
            long face = 0;
            if (header.AsSpan(0, 4).SequenceEqual("ttcf"u8))
                header = Read(face = BinaryPrimitives.ReadUInt32BigEndian(Read(12, 4)), 12);
            var directory = Read(face + 12, 16u * BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(4)));
            byte[]? head = null, names = null;
            bool glyf = false;
            for (int e = 0; e < directory.Length; e += 16)
            {
                var tag = Encoding.ASCII.GetString(directory, e, 4);
                uint offset = BinaryPrimitives.ReadUInt32BigEndian(directory.AsSpan(e + 8)), length = BinaryPrimitives.ReadUInt32BigEndian(directory.AsSpan(e + 12));
                if (tag == "head") head = Read(offset, 54);
                else if (tag == "name") names = Read(offset, length);
                else glyf |= tag == "glyf";
            }
            if (!glyf || head == null || names == null || FamilyName(names) is not { } family) return null;
            int macStyle = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(44));
            return new Face(path, Key(family), (macStyle & 1) != 0, (macStyle & 2) != 0);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException) { return null; }
    }

    /// <summary>Name id 1, from a Unicode record (UTF-16BE) if there is one, else a Mac Roman one.</summary>
    private static string? FamilyName(byte[] t)
    {
        int count = BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(2)), strings = BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(4));
        string? mac = null;
        for (int r = 6; r < 6 + 12 * count; r += 12)
        {
            if (BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(r + 6)) != 1) continue;
            int platform = BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(r));
            var text = t.AsSpan(strings + BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(r + 10)), BinaryPrimitives.ReadUInt16BigEndian(t.AsSpan(r + 8)));
            if (platform is 0 or 3) return Encoding.BigEndianUnicode.GetString(text);
            if (platform == 1) mac ??= Encoding.Latin1.GetString(text);
        }
        return mac;
    }
}
