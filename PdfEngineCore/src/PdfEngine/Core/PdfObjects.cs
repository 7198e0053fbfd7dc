using System.Globalization;
using System.Text;
using PdfEngine.Core.Document;

namespace PdfEngine.Core;

/// <summary>The one exception type of the core: malformed, unsupported or unreadable PDF data.</summary>
public class PdfException(string message) : Exception(message);

/// <summary>Base of the PDF object model.</summary>
public abstract class PdfObject
{
    /// <summary>The object itself, or what an indirect reference points to.</summary>
    public virtual PdfObject Resolve() => this;
}

public sealed class PdfNull : PdfObject
{
    public static readonly PdfNull Instance = new();
    private PdfNull() { }
    public override string ToString() => "null";
}

public sealed class PdfBool(bool value) : PdfObject
{
    public bool Value { get; } = value;
    public override string ToString() => Value ? "true" : "false";
}

public sealed class PdfNumber(double value, bool isInteger = false) : PdfObject
{
    public double Value { get; } = value;
    public bool IsInteger { get; } = isInteger;
    public int IntValue => (int)Math.Clamp(Value, int.MinValue, int.MaxValue);
    public PdfNumber(int value) : this(value, true) { }
    public override string ToString() => IsInteger ? IntValue.ToString(CultureInfo.InvariantCulture)
        : Value.ToString("0.######", CultureInfo.InvariantCulture);
}

/// <summary>A string as its bytes; <see cref="Text"/> reads it as a PDF text string.</summary>
public sealed class PdfString(byte[] bytes, bool isHex = false) : PdfObject
{
    public byte[] Bytes { get; } = bytes;
    public bool IsHex { get; } = isHex;

    /// <summary>UTF-16BE or UTF-8 with a byte-order mark, otherwise PDFDocEncoding.</summary>
    public string Text
    {
        get
        {
            var b = Bytes;
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return Encoding.BigEndianUnicode.GetString(b, 2, (b.Length - 2) & ~1);
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            var sb = new StringBuilder(b.Length);
            foreach (var c in b)
                sb.Append(c is >= 0x18 and <= 0x1F ? DocLow[c - 0x18] : c is >= 0x80 and <= 0xA0 ? DocHigh[c - 0x80] : (char)c);
            return sb.ToString();
        }
    }

    // PDFDocEncoding differs from Latin-1 only in these two ranges.
    private const string DocLow = "\u02D8\u02C7\u02C6\u02D9\u02DD\u02DB\u02DA\u02DC";
    private const string DocHigh = "\u2022\u2020\u2021\u2026\u2014\u2013\u0192\u2044\u2039\u203A\u2212\u2030\u201E\u201C\u201D\u2018" +
                                   "\u2019\u201A\u2122\uFB01\uFB02\u0141\u0152\u0160\u0178\u017D\u0131\u0142\u0153\u0161\u017E\uFFFD\u20AC";

}

/// <summary>A name, held without its slash and with #xx escapes decoded.</summary>
public sealed class PdfName(string value) : PdfObject
{
    public string Value { get; } = value;
    public override bool Equals(object? obj) => obj is PdfName n && n.Value == Value;
    public override int GetHashCode() => Value.GetHashCode();
}

/// <summary>A bare keyword from the lexer: a content-stream operator or a file keyword such as obj or R.</summary>
public sealed class PdfKeyword(string value) : PdfObject
{
    public string Value { get; } = value;
}

public sealed class PdfReference(int number, int generation, PdfDocument? document) : PdfObject
{
    public int Number { get; } = number;
    public int Generation { get; } = generation;
    /// <summary>The document the reference resolves in; null for references read outside a document.</summary>
    public PdfDocument? Document { get; } = document;
    public override PdfObject Resolve() => Document?.ResolveObject(Number) ?? PdfNull.Instance;
}

public sealed class PdfArray : PdfObject
{
    public List<PdfObject> Items { get; }
    public PdfArray(IEnumerable<PdfObject> items) => Items = [.. items];
    public PdfArray(params PdfObject[] items) => Items = [.. items];
    public int Count => Items.Count;
    /// <summary>The raw item (an indirect reference stays unresolved).</summary>
    public PdfObject this[int index] => Items[index];
    public void Add(PdfObject item) => Items.Add(item);

    /// <summary>The item with references resolved; null when out of range or null.</summary>
    public PdfObject? Get(int index) => index >= 0 && index < Items.Count && Items[index].Resolve() is var o && o is not PdfNull ? o : null;
    public double? GetNumber(int index) => (Get(index) as PdfNumber)?.Value;
    public string? GetName(int index) => (Get(index) as PdfName)?.Value;
    public PdfDictionary? GetDict(int index) => Get(index) as PdfDictionary;
    public PdfArray? GetArray(int index) => Get(index) as PdfArray;
    public PdfStream? GetStream(int index) => Get(index) as PdfStream;

    /// <summary>The numeric items (0 for any non-number), e.g. for a matrix or a rectangle.</summary>
    public double[] ToNumbers() => [.. Items.Select(i => (i.Resolve() as PdfNumber)?.Value ?? 0)];
}

public sealed class PdfDictionary : PdfObject
{
    public Dictionary<string, PdfObject> Items { get; } = [];
    public int Count => Items.Count;
    public IEnumerable<string> Keys => Items.Keys;

    /// <summary>The raw value (an indirect reference stays unresolved); null when absent. Setting null removes the key.</summary>
    public PdfObject? this[string key]
    {
        get => Items.GetValueOrDefault(key);
        set { if (value is null) Items.Remove(key); else Items[key] = value; }
    }

    public bool ContainsKey(string key) => Items.ContainsKey(key);
    public bool Remove(string key) => Items.Remove(key);

    /// <summary>The value with references resolved; null when absent or null.</summary>
    public PdfObject? Get(string key) => Items.TryGetValue(key, out var v) && v.Resolve() is var o && o is not PdfNull ? o : null;
    public string? GetName(string key) => (Get(key) as PdfName)?.Value;
    public double? GetNumber(string key) => (Get(key) as PdfNumber)?.Value;
    public int? GetInt(string key) => (Get(key) as PdfNumber)?.IntValue;
    public bool? GetBool(string key) => (Get(key) as PdfBool)?.Value;
    public PdfString? GetString(string key) => Get(key) as PdfString;
    public PdfDictionary? GetDict(string key) => Get(key) as PdfDictionary;
    public PdfArray? GetArray(string key) => Get(key) as PdfArray;
    public PdfStream? GetStream(string key) => Get(key) as PdfStream;
}

/// <summary>A stream: its dictionary and its raw (still encoded) bytes.</summary>
public sealed class PdfStream(PdfDictionary dictionary, byte[] rawData) : PdfObject
{
    public PdfDictionary Dictionary { get; } = dictionary;
    public byte[] RawData { get; set; } = rawData;

    /// <summary>The bytes decoded through every filter the core supports.</summary>
    public byte[] GetDecodedData() => GetDecodedData(out _, out _);

    /// <summary>
    ///  Decodes through the filters in order and stops at the first image filter (DCTDecode, JPXDecode, ...)
    ///  it leaves to the renderer, naming it and its parameters.
    /// </summary>
    public byte[] GetDecodedData(out string? remainingFilter, out PdfDictionary? remainingParms) =>
        PdfFilters.Decode(Dictionary, RawData, out remainingFilter, out remainingParms);
}
