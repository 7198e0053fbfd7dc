using PdfEngine.Core.Graphics;

namespace PdfEngine.Core.Document;

/// <summary>One page: its dictionary plus the attributes it inherits from the page tree.</summary>
public sealed class PdfPage
{
    internal static readonly string[] InheritedKeys = ["MediaBox", "CropBox", "Rotate", "Resources"];
    private readonly IReadOnlyDictionary<string, PdfObject> _inherited;

    internal PdfPage(PdfDocument document, PdfDictionary dictionary, PdfReference? reference, IReadOnlyDictionary<string, PdfObject> inherited)
    {
        Document = document;
        Dictionary = dictionary;
        Reference = reference;
        _inherited = inherited;
    }

    public PdfDocument Document { get; }
    public PdfDictionary Dictionary { get; }
    /// <summary>The page's indirect reference in its document (null only for a page written inline in /Kids).</summary>
    public PdfReference? Reference { get; }

    /// <summary>The page's MediaBox, US Letter when neither the page nor its ancestors give one.</summary>
    public PdfRect MediaBox => ToRect(GetInherited("MediaBox")) ?? new PdfRect(0, 0, 612, 792);

    /// <summary>The CropBox clipped to the MediaBox; the MediaBox when absent or when the two do not overlap.</summary>
    public PdfRect CropBox
    {
        get
        {
            var media = MediaBox;
            var crop = ToRect(GetInherited("CropBox"))?.Intersect(media);
            return crop is { IsEmpty: false } c ? c : media;
        }
    }

    /// <summary>The rotation in degrees as the file gives it (may be negative).</summary>
    public int Rotate => (GetInherited("Rotate") as PdfNumber)?.IntValue ?? 0;

    /// <summary>The page's resources, inherited if the page has none; an empty dictionary is added to the page when absent.</summary>
    public PdfDictionary Resources
    {
        get
        {
            if (GetInherited("Resources") is PdfDictionary d) return d;
            var created = new PdfDictionary();
            Dictionary["Resources"] = created;
            return created;
        }
    }

    /// <summary>The page's own value for an inheritable key, else its nearest ancestor's.</summary>
    public PdfObject? GetInherited(string key) => InheritedRaw(key)?.Resolve() is { } o and not PdfNull ? o : null;

    // Unresolved, so a copy of the page can keep sharing the indirect object.
    internal PdfObject? InheritedRaw(string key) => Dictionary[key] ?? _inherited.GetValueOrDefault(key);

    /// <summary>The decoded content: the /Contents stream, or the streams of its array joined by newlines.</summary>
    public byte[] GetContentBytes()
    {
        var contents = Dictionary.Get("Contents");
        if (contents is PdfStream s) return s.GetDecodedData();
        if (contents is not PdfArray a) return [];
        var output = new MemoryStream();
        for (int i = 0; i < a.Count; i++)
        {
            if (a.GetStream(i) is not { } part) continue;
            // Streams of an array may split tokens only at their boundaries, so a separator keeps them apart.
            if (output.Length > 0) output.WriteByte((byte)'\n');
            output.Write(part.GetDecodedData());
        }
        return output.ToArray();
    }

    private static PdfRect? ToRect(PdfObject? o) =>
        o is PdfArray { Count: 4 } a && a.ToNumbers() is var n ? new PdfRect(n[0], n[1], n[2], n[3]) : null;
}
