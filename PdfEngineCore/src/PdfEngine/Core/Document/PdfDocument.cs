/*
 * Loads a PDF file lazily. It finds the last startxref, walks the xref chain from newest to
 * oldest, records each object's location, and parses objects only when ResolveObject is asked for
 * them, caching the results. The page tree is flattened into _pages at load, along with the
 * attributes each page inherits. Objects that are added or copied from another document get fresh
 * numbers from _nextNumber and live in _objects, which is checked before the xref. Save renumbers
 * everything reachable from Root and Info and writes a new file with a classic xref table. Guard
 * turns unexpected exceptions into PdfException.
 */
using System.Text;

namespace PdfEngine.Core.Document;

/// <summary>A PDF document: loaded from bytes or created empty, its pages read, combined and saved.</summary>
public sealed class PdfDocument
{
    /// <summary>
    /// Bounds the page-tree recursion in CollectPages.
    /// </summary>
    private const int MaxTreeDepth = 256;

    // Type 0 free, 1 at a file offset, 2 inside an object stream (Offset = stream number, Index = position).
    private readonly record struct XrefEntry(int Type, long Offset, int Index);

    /// <summary>
    /// The file bytes; empty for a document made by Create.
    /// </summary>
    private readonly byte[] _data;
    /// <summary>
    /// Filled newest section first with TryAdd, so the first entry recorded for a number is the one
    /// that counts.
    /// </summary>
    private readonly Dictionary<int, XrefEntry> _xref = [];
    /// <summary>
    /// Parsed objects plus added and copied ones; ResolveObject looks here before the xref.
    /// </summary>
    private readonly Dictionary<int, PdfObject> _objects = [];
    /// <summary>
    /// Each object stream is decoded once: its decoded data, its /First offset and the offset of
    /// each object relative to First.
    /// </summary>
    private readonly Dictionary<int, (byte[] Data, int First, int[] Offsets)> _objectStreams = [];
    /// <summary>
    /// Numbers being loaded right now, so an object whose loading needs itself fails instead of
    /// recursing forever.
    /// </summary>
    private readonly HashSet<int> _resolving = [];
    private readonly List<PdfPage> _pages = [];
    private readonly PdfDictionary _trailer;
    private int _nextNumber = 1;

    private PdfDocument(byte[] data)
    {
        _data = data;
        _trailer = new PdfDictionary();
        // Empty input skips all parsing and gives an empty trailer, which is the state Create
        // builds on.
        if (data.Length == 0) return;
        if (data.AsSpan(0, Math.Min(1024, data.Length)).IndexOf("%PDF-"u8) < 0) throw new PdfException("not a PDF file: no %PDF- header");
        // The last startxref is the one for the latest incremental update.
        int sx = data.AsSpan().LastIndexOf("startxref"u8);
        if (sx < 0) throw new PdfException("startxref not found");
        // The offset follows the nine bytes of the startxref keyword.
        var lexer = new PdfLexer(data) { Position = sx + 9 };
        if (lexer.ReadObject() is not PdfNumber start) throw new PdfException("startxref has no offset");
        _trailer = ReadXref(start.Value);
        if (_trailer.ContainsKey("Encrypt")) throw new PdfException("encrypted PDFs are not supported");
        // Numbers for new objects start above both Size and the highest xref entry: Size 20 with a
        // highest entry of 24 gives 25.
        _nextNumber = Math.Max(_trailer.GetInt("Size") ?? 0, _xref.Count == 0 ? 0 : _xref.Keys.Max() + 1);
        if (Catalog is null) throw new PdfException("the trailer has no document catalog (/Root)");
        // The seen set compares nodes by reference, so two equal but distinct node dictionaries
        // still count as different nodes.
        CollectPages(Catalog["Pages"] ?? throw new PdfException("the catalog has no page tree"),
            new Dictionary<string, PdfObject>(), new HashSet<PdfDictionary>(ReferenceEqualityComparer.Instance), 0);
    }

    /// <summary>Loads a PDF; any malformed, truncated or unsupported input fails with <see cref="PdfException"/>.</summary>
    public static PdfDocument Load(byte[] data) => Guard(() => new PdfDocument(data));

    /// <summary>A new document with an empty page tree.</summary>
    public static PdfDocument Create()
    {
        // Empty data goes through the constructor's early return, so the pages and catalog objects
        // get numbers 1 and 2.
        var doc = new PdfDocument([]);
        var pages = doc.AddObject(new PdfDictionary { ["Type"] = new PdfName("Pages"), ["Kids"] = new PdfArray(), ["Count"] = new PdfNumber(0) });
        doc._trailer["Root"] = doc.AddObject(new PdfDictionary { ["Type"] = new PdfName("Catalog"), ["Pages"] = pages });
        return doc;
    }

    /// <summary>The document catalog (/Root), e.g. for /OCProperties.</summary>
    public PdfDictionary Catalog => _trailer.GetDict("Root")!;

    public int PageCount => _pages.Count;

    public PdfPage GetPage(int index) => _pages[index];

    /// <summary>The Info dictionary's /Title as text.</summary>
    public string? Title => _trailer.GetDict("Info")?.GetString("Title")?.Text;

    /// <summary>Adds <paramref name="obj"/> as a new indirect object and returns its reference.</summary>
    public PdfReference AddObject(PdfObject obj)
    {
        var reference = new PdfReference(_nextNumber++, 0, this);
        _objects[reference.Number] = obj;
        return reference;
    }

    /// <summary>Appends every page of <paramref name="source"/> in order; objects the pages share are copied once.</summary>
    public void AppendPages(PdfDocument source)
    {
        // The page tree root must be an indirect object so that each copied page's Parent can
        // point at it.
        if (Catalog["Pages"] is not PdfReference pagesRef) Catalog["Pages"] = pagesRef = AddObject(Catalog.GetDict("Pages") ?? new PdfDictionary());
        var root = (PdfDictionary)pagesRef.Resolve();
        if (root.GetArray("Kids") is not { } kids) root["Kids"] = kids = new PdfArray();
        // Maps the source document's object numbers to new references; an object reached more than
        // once is copied only once.
        var map = new Dictionary<int, PdfReference>();
        // Pages are mapped first so that links and annotations pointing at pages land on the copies.
        var targets = source._pages.Select(p => p.Reference is { } r ? map[r.Number] = NewReference() : NewReference()).ToList();
        // Guard is needed because resolving the source's objects during the copy can fail.
        Guard(() =>
        {
            for (int i = 0; i < targets.Count; i++)
            {
                var page = source._pages[i];
                var copy = new PdfDictionary();
                // Parent is skipped, so the copy does not pull in the source's page tree.
                foreach (var (key, value) in page.Dictionary.Items)
                    if (key != "Parent") copy[key] = Copy(value, map);
                // The copy leaves its old tree, so what it inherited becomes its own.
                foreach (var key in PdfPage.InheritedKeys)
                    if (!copy.ContainsKey(key) && page.InheritedRaw(key) is { } inherited) copy[key] = Copy(inherited, map);
                copy["Parent"] = pagesRef;
                _objects[targets[i].Number] = copy;
                kids.Add(targets[i]);
                // The inherited set is empty because any inherited values were copied into the
                // page itself.
                _pages.Add(new PdfPage(this, copy, targets[i], new Dictionary<string, PdfObject>()));
            }
            // Count is set to the total number of pages held by this document.
            root["Count"] = new PdfNumber(_pages.Count);
            // Guard needs a result; the value is ignored.
            return 0;
        });
    }

    /// <summary>Writes the whole document afresh with a classic xref table.</summary>
    public byte[] Save() => Guard(() =>
    {
        var output = new MemoryStream();
        void Ascii(string s) => output.Write(Encoding.Latin1.GetBytes(s));
        // The comment line of high bytes, encoded one byte each in Latin-1, marks the file as
        // binary.
        Ascii("%PDF-1.7\n%\u00e2\u00e3\u00cf\u00d3\n");
        // Keyed by the document as well as the number, so references from different documents
        // never share a number.
        var numbers = new Dictionary<(PdfDocument?, int), int>();
        var queue = new List<PdfObject>();
        // Returns the object's 1-based position in the queue, which becomes its number in the
        // output.
        int Enqueue(PdfObject o) { queue.Add(o); return queue.Count; }
        int Number(PdfReference r)
        {
            // The first time a reference is seen, its target is queued and given a number; later
            // references reuse that number.
            if (!numbers.TryGetValue((r.Document, r.Number), out int n)) numbers[(r.Document, r.Number)] = n = Enqueue(r.Resolve());
            return n;
        }
        // A Root or Info given directly rather than by reference still gets its own object.
        int RootOrInfo(PdfObject o) => o is PdfReference r ? Number(r) : Enqueue(o);
        int root = RootOrInfo(_trailer["Root"]!);
        int info = _trailer["Info"] is { } i ? RootOrInfo(i) : 0;
        var offsets = new List<long>();
        // Writing an object enqueues the objects it references, so the queue grows while it is walked.
        for (int k = 0; k < queue.Count; k++)
        {
            offsets.Add(output.Position);
            Ascii($"{k + 1} 0 obj\n");
            Write(output, queue[k], Number);
            Ascii("\nendobj\n");
        }
        long xref = output.Position;
        // Entry 0 is the head of the free list; each entry line is 20 bytes, and the D10 offsets
        // keep that width.
        Ascii($"xref\n0 {queue.Count + 1}\n0000000000 65535 f \n");
        foreach (var off in offsets) Ascii($"{off:D10} 00000 n \n");
        Ascii($"trailer\n<< /Size {queue.Count + 1} /Root {root} 0 R{(info > 0 ? $" /Info {info} 0 R" : "")} >>\nstartxref\n{xref}\n%%EOF\n");
        return output.ToArray();
    });

    internal PdfObject ResolveObject(int number)
    {
        if (_objects.TryGetValue(number, out var cached)) return cached;
        // A number with no entry, or a free one, resolves to null rather than failing.
        if (!_xref.TryGetValue(number, out var entry) || entry.Type == 0) return PdfNull.Instance;
        if (!_resolving.Add(number)) throw new PdfException($"object {number} refers to itself while loading");
        try
        {
            // For a type 2 entry, Offset holds the object-stream number and Index its position
            // inside that stream.
            var obj = Guard(() => entry.Type == 1 ? ReadIndirect(entry.Offset) : ReadFromObjectStream((int)entry.Offset, entry.Index));
            _objects[number] = obj;
            return obj;
        }
        finally { _resolving.Remove(number); }
    }

    // Parse failures other than PdfException (bad casts, overflows, ranges) are reported as the core's one exception type.
    private static T Guard<T>(Func<T> action)
    {
        try { return action(); }
        catch (Exception e) when (e is not PdfException and not OutOfMemoryException)
        {
            throw new PdfException("malformed PDF: " + e.Message);
        }
    }

    private PdfReference NewReference() => new(_nextNumber++, 0, this);

    /// <summary>
    /// Deep-copies a value from another document into this one. Each reference gets a new number
    /// the first time it is seen, and its target is copied into _objects. Names, numbers and other
    /// plain values are returned as they are, and a stream keeps the same RawData.
    /// </summary>
    private PdfObject Copy(PdfObject o, Dictionary<int, PdfReference> map)
    {
        switch (o)
        {
            case PdfReference r:
                if (map.TryGetValue(r.Number, out var mapped)) return mapped;
                // The mapping is stored before the target is copied, so a cycle back to this
                // object returns the new reference instead of recursing.
                var target = map[r.Number] = NewReference();
                _objects[target.Number] = Copy(r.Resolve(), map);
                return target;
            case PdfDictionary d:
                var dict = new PdfDictionary();
                foreach (var (key, value) in d.Items) dict[key] = Copy(value, map);
                return dict;
            case PdfArray a: return new PdfArray(a.Items.Select(item => Copy(item, map)));
            case PdfStream s: return new PdfStream((PdfDictionary)Copy(s.Dictionary, map), s.RawData);
            default: return o;
        }
    }

    /// <summary>
    /// A node with Kids whose Type is not Page is an intermediate node; anything else is a page.
    /// own gathers the inheritable values in effect for this node's children, so a nearer
    /// ancestor's value overrides a farther one. The page receives only its ancestors' values,
    /// because its own values are read from its dictionary.
    /// </summary>
    private void CollectPages(PdfObject nodeObj, Dictionary<string, PdfObject> inherited, HashSet<PdfDictionary> seen, int depth)
    {
        // A node that does not resolve to a dictionary is skipped.
        if (nodeObj.Resolve() is not PdfDictionary node) return;
        if (!seen.Add(node) || depth > MaxTreeDepth) throw new PdfException("the page tree loops");
        var own = new Dictionary<string, PdfObject>(inherited);
        foreach (var key in PdfPage.InheritedKeys)
            if (node[key] is { } v) own[key] = v;
        if (node.GetArray("Kids") is { } kids && node.GetName("Type") != "Page")
            foreach (var kid in kids.Items) CollectPages(kid, own, seen, depth + 1);
        else
            _pages.Add(new PdfPage(this, node, nodeObj as PdfReference, inherited));
    }

    /// <summary>
    /// Follows the Prev chain from the startxref offset and returns the newest trailer. seen stops
    /// a chain that points back at an offset already read.
    /// </summary>
    private PdfDictionary ReadXref(double startOffset)
    {
        PdfDictionary? newest = null;
        var seen = new HashSet<long>();
        for (long offset = (long)startOffset; offset >= 0 && seen.Add(offset);)
        {
            if (offset >= _data.Length) throw new PdfException($"xref offset {offset} lies beyond the end of the file");
            var lexer = new PdfLexer(_data, this) { Position = (int)offset };
            PdfDictionary trailer;
            if (lexer.ReadObject() is PdfKeyword { Value: "xref" })
            {
                var table = new List<(int, XrefEntry)>();
                while (true)
                {
                    var token = lexer.ReadObject();
                    if (token is PdfKeyword { Value: "trailer" }) break;
                    // Each subsection starts with its first object number and its entry count.
                    if (token is not PdfNumber first || lexer.ReadObject() is not PdfNumber count) throw new PdfException("truncated or malformed xref table");
                    for (int k = 0; k < count.Value; k++)
                    {
                        if (lexer.ReadObject() is not PdfNumber off || lexer.ReadObject() is not PdfNumber
                            || lexer.ReadObject() is not PdfKeyword { Value: "n" or "f" } kind)
                            throw new PdfException("truncated or malformed xref table");
                        // The generation number is read but not kept; n marks an entry at a file
                        // offset, and f marks a free one.
                        table.Add((first.IntValue + k, new XrefEntry(kind.Value == "n" ? 1 : 0, (long)off.Value, 0)));
                    }
                }
                trailer = lexer.ReadObject() as PdfDictionary ?? throw new PdfException("xref table without trailer dictionary");
                // A hybrid file's xref stream holds the objects the table marks free, so it is read first to win.
                if (trailer.GetInt("XRefStm") is int hybrid && seen.Add(hybrid)) ReadXrefStream(ReadIndirect(hybrid));
                foreach (var (num, entry) in table) _xref.TryAdd(num, entry);
            }
            else trailer = ReadXrefStream(ReadIndirect(offset));
            newest ??= trailer;
            // With no Prev the offset becomes -1, which ends the loop.
            offset = (long?)trailer.GetNumber("Prev") ?? -1;
        }
        return newest ?? throw new PdfException("no xref section");
    }

    /// <summary>
    /// Decodes an xref stream: each entry is three big-endian fields whose byte widths come from W.
    /// A width of 0 gives the field's default, which for the type is 1. With W [1 2 1], the bytes
    /// 02 00 05 03 give an object at position 3 in object stream 5. Index lists pairs of first
    /// number and count, and defaults to 0 and Size.
    /// </summary>
    private PdfDictionary ReadXrefStream(PdfObject obj)
    {
        if (obj is not PdfStream { Dictionary: var dict } stream || dict.GetName("Type") != "XRef") throw new PdfException("startxref does not point at an xref section");
        var w = dict.GetArray("W")?.ToNumbers().Select(n => (int)n).ToArray();
        if (w is not { Length: 3 } || w.Any(n => n is < 0 or > 8)) throw new PdfException("xref stream has a bad /W");
        var index = dict.GetArray("Index")?.ToNumbers() ?? [0, dict.GetNumber("Size") ?? 0];
        var data = stream.GetDecodedData();
        int pos = 0;
        long Field(int width, long fallback)
        {
            if (width == 0) return fallback;
            long v = 0;
            for (int k = 0; k < width; k++) v = (v << 8) | data[pos++];
            return v;
        }
        for (int s = 0; s + 1 < index.Length; s += 2)
            for (long k = 0; k < index[s + 1]; k++)
            {
                // Checks that a whole entry is left before reading it.
                if (pos + w.Sum() > data.Length) throw new PdfException("truncated xref stream");
                int type = (int)Field(w[0], 1);
                long f2 = Field(w[1], 0);
                int f3 = (int)Field(w[2], 0);
                // Entry types other than 0, 1 and 2 are skipped.
                if (type is 0 or 1 or 2) _xref.TryAdd((int)(index[s] + k), new XrefEntry(type, f2, f3));
            }
        return dict;
    }

    /// <summary>
    /// Parses "n g obj" at an offset, followed by the object. A dictionary that is followed by the
    /// stream keyword becomes a stream whose data starts after one CR, LF or CRLF.
    /// </summary>
    private PdfObject ReadIndirect(long offset)
    {
        if (offset < 0 || offset >= _data.Length) throw new PdfException($"object offset {offset} lies outside the file");
        var lexer = new PdfLexer(_data, this) { Position = (int)offset };
        if (lexer.ReadObject() is not PdfNumber || lexer.ReadObject() is not PdfNumber || lexer.ReadObject() is not PdfKeyword { Value: "obj" })
            throw new PdfException($"no object at offset {offset}");
        var obj = lexer.ReadObject();
        // An object with no body before endobj reads as null.
        if (obj is null or PdfKeyword { Value: "endobj" }) return PdfNull.Instance;
        if (obj is PdfKeyword k) throw new PdfException($"unexpected '{k.Value}' at offset {lexer.Position}");
        if (obj is not PdfDictionary dict || lexer.ReadObject() is not PdfKeyword { Value: "stream" }) return obj;
        int start = lexer.Position;
        if (start < _data.Length && _data[start] == '\r') start++;
        if (start < _data.Length && _data[start] == '\n') start++;
        int length = dict.GetInt("Length") ?? -1;
        // /Length is trusted only when endstream follows it, allowing for whitespace.
        int end = length >= 0 && start + length <= _data.Length && EndstreamAt(start + length) ? start + length : -1;
        if (end < 0)
        {
            // A missing or wrong /Length: the data runs to the endstream keyword, less its end-of-line.
            int found = _data.AsSpan(start).IndexOf("endstream"u8);
            if (found < 0) throw new PdfException($"stream at offset {offset} has no endstream");
            end = start + found;
            if (end > start && _data[end - 1] == '\n') end--;
            if (end > start && _data[end - 1] == '\r') end--;
        }
        return new PdfStream(dict, _data[start..end]);
    }

    private bool EndstreamAt(int pos)
    {
        while (pos < _data.Length && PdfLexer.IsWhitespace(_data[pos])) pos++;
        return _data.AsSpan(pos).StartsWith("endstream"u8);
    }

    /// <summary>
    /// Object stream headers hold pairs of object number and offset. Only the offsets are kept,
    /// because xref entries find objects by index. An index outside the header resolves to null.
    /// </summary>
    private PdfObject ReadFromObjectStream(int streamNumber, int index)
    {
        if (!_objectStreams.TryGetValue(streamNumber, out var os))
        {
            // Loading the stream goes through ResolveObject, so it is cached and checked for loops
            // like any other object.
            if (ResolveObject(streamNumber) is not PdfStream stream) throw new PdfException($"object stream {streamNumber} is missing");
            var data = stream.GetDecodedData();
            int n = stream.Dictionary.GetInt("N") ?? 0;
            var header = new PdfLexer(data);
            var offsets = new int[n];
            for (int k = 0; k < n; k++)
            {
                header.ReadValue();
                offsets[k] = (header.ReadValue() as PdfNumber)?.IntValue ?? throw new PdfException($"object stream {streamNumber} has a bad header");
            }
            _objectStreams[streamNumber] = os = (data, stream.Dictionary.GetInt("First") ?? 0, offsets);
        }
        if (index < 0 || index >= os.Offsets.Length) return PdfNull.Instance;
        return new PdfLexer(os.Data, this) { Position = os.First + os.Offsets[index] }.ReadValue();
    }

    /// <summary>
    /// Writes one object, mapping each reference to its output number through the callback. Strings
    /// are always written in hex, so they need no escaping.
    /// </summary>
    private static void Write(Stream output, PdfObject obj, Func<PdfReference, int> number)
    {
        void Ascii(string s) => output.Write(Encoding.Latin1.GetBytes(s));
        switch (obj)
        {
            case PdfReference r: Ascii($"{number(r)} 0 R"); break;
            case PdfName n: Ascii(EscapeName(n.Value)); break;
            case PdfString s: Ascii("<" + Convert.ToHexString(s.Bytes) + ">"); break;
            case PdfArray a:
                Ascii("[");
                foreach (var item in a.Items) { Write(output, item, number); Ascii(" "); }
                Ascii("]");
                break;
            case PdfDictionary d:
                Ascii("<<");
                foreach (var (key, value) in d.Items) { Ascii(EscapeName(key) + " "); Write(output, value, number); Ascii("\n"); }
                Ascii(">>");
                break;
            case PdfStream s:
                // The stream's dictionary is copied so that Length can match the raw bytes
                // written, without changing the stream's own dictionary; the filters stay as they
                // were because the data is written undecoded.
                var dict = new PdfDictionary();
                foreach (var (key, value) in s.Dictionary.Items) dict[key] = value;
                dict["Length"] = new PdfNumber(s.RawData.Length);
                Write(output, dict, number);
                Ascii("\nstream\n");
                output.Write(s.RawData);
                Ascii("\nendstream");
                break;
            // Numbers, booleans and null are written with their own ToString.
            default: Ascii(obj.ToString()!); break;
        }
    }

    /// <summary>
    /// Encodes the name as UTF-8. Printable bytes are kept unless they are # or a delimiter; every
    /// other byte becomes #XX, so "A B" becomes /A#20B.
    /// </summary>
    private static string EscapeName(string name)
    {
        var sb = new StringBuilder("/");
        foreach (var b in Encoding.UTF8.GetBytes(name))
            sb.Append(b is > 0x20 and < 0x7F and not (byte)'#' && !PdfLexer.IsDelimiter(b) ? ((char)b).ToString() : $"#{b:X2}");
        return sb.ToString();
    }
}
