/*
 * Turns PDF syntax in a byte array into the object model, moving the public Position cursor as it
 * reads. ReadObject dispatches on the first byte after whitespace and comments. Arrays and
 * dictionaries recurse with a depth count. Closing brackets and operators come back as PdfKeyword,
 * so the enclosing loop or a content-stream caller can recognise them. Integers look ahead for "G
 * R" and rewind when it is absent, and references carry the document passed to the constructor.
 * Names, literal strings and hex strings have their escapes decoded into bytes here.
 */
using System.Globalization;
using System.Text;
using PdfEngine.Core.Document;

namespace PdfEngine.Core;

/// <summary>
///  Reads PDF objects and bare keywords one at a time from bytes: file bodies and content streams alike.
///  Inline image data (<c>ID</c> ... <c>EI</c>) is left to the caller, who reads it from <see cref="Data"/> at <see cref="Position"/>.
/// </summary>
public sealed class PdfLexer(byte[] data, PdfDocument? document = null)
{
    /// <summary>
    /// Deep nesting throws PdfException instead of exhausting the call stack.
    /// </summary>
    private const int MaxDepth = 256;

    public byte[] Data { get; } = data;
    /// <summary>
    /// Settable, so a caller can step past inline image data or jump to an offset.
    /// </summary>
    public int Position { get; set; }

    /// <summary>
    /// PDF's six whitespace bytes: NUL, tab, LF, FF, CR and space.
    /// </summary>
    public static bool IsWhitespace(byte b) => b is 0 or 9 or 10 or 12 or 13 or 32;
    /// <summary>
    /// Any of these ends a bare token such as a number or an operator.
    /// </summary>
    public static bool IsDelimiter(byte b) => b is (byte)'(' or (byte)')' or (byte)'<' or (byte)'>' or (byte)'[' or (byte)']'
        or (byte)'{' or (byte)'}' or (byte)'/' or (byte)'%';

    /// <summary>Skips whitespace and comments.</summary>
    public void SkipWhitespace()
    {
        // A comment runs up to the end-of-line byte, which the next pass then skips as whitespace.
        while (Position < Data.Length)
        {
            if (IsWhitespace(Data[Position])) Position++;
            else if (Data[Position] == '%') { while (Position < Data.Length && Data[Position] is not (10 or 13)) Position++; }
            else break;
        }
    }

    /// <summary>
    ///  The next object, or a <see cref="PdfKeyword"/> for an operator, <c>]</c>, <c>&gt;&gt;</c>, <c>{</c> or <c>}</c>;
    ///  null at the end of the data. <c>N G R</c> becomes a <see cref="PdfReference"/>.
    /// </summary>
    public PdfObject? ReadObject() => ReadObject(0);

    /// <summary>The next object; fails at the end of the data or on a keyword.</summary>
    public PdfObject ReadValue() => ReadObject() switch
    {
        null => throw new PdfException("unexpected end of data"),
        PdfKeyword k => throw new PdfException($"unexpected '{k.Value}' at offset {Position}"),
        var o => o,
    };

    private PdfObject? ReadObject(int depth)
    {
        // The check runs before any reading, so the throw leaves Position where the too-deep
        // object starts.
        if (depth > MaxDepth) throw new PdfException("objects nested too deeply");
        SkipWhitespace();
        if (Position >= Data.Length) return null;
        byte c = Data[Position];
        switch (c)
        {
            case (byte)'/': return ReadName();
            case (byte)'(': return ReadLiteralString();
            case (byte)'[':
            {
                Position++;
                var array = new PdfArray();
                while (true)
                {
                    var o = ReadObject(depth + 1) ?? throw new PdfException("unterminated array");
                    // Only "]" closes the array. Any other keyword, such as ">>" or an operator,
                    // is kept as an item.
                    if (o is PdfKeyword { Value: "]" }) return array;
                    array.Add(o);
                }
            }
            // This guarded case must come before the plain '<' case, or "<<" would be read as a
            // hex string.
            case (byte)'<' when Peek(1) == '<':
            {
                Position += 2;
                var dict = new PdfDictionary();
                while (true)
                {
                    var key = ReadObject(depth + 1) ?? throw new PdfException("unterminated dictionary");
                    if (key is PdfKeyword { Value: ">>" }) return dict;
                    // A dictionary key must be a name; anything else throws.
                    if (key is not PdfName name) throw new PdfException($"dictionary key expected at offset {Position}");
                    var value = ReadObject(depth + 1) ?? throw new PdfException("unterminated dictionary");
                    // A key without a value (">>" right after it) reads as null rather than failing the whole object.
                    if (value is PdfKeyword { Value: ">>" }) return dict;
                    // Keywords such as "]" or an operator are rejected as values.
                    if (value is PdfKeyword k) throw new PdfException($"unexpected '{k.Value}' in dictionary");
                    // A null value is not stored, so it reads as absent. A repeated key keeps its
                    // last value.
                    if (value is not PdfNull) dict[name.Value] = value;
                }
            }
            case (byte)'<': return ReadHexString();
            // Checked before the single '>' case, so ">>" is one keyword.
            case (byte)'>' when Peek(1) == '>': Position += 2; return new PdfKeyword(">>");
            // Braces serve PostScript calculator functions. A stray ')' or '>' also comes back as
            // a one-character keyword.
            case (byte)']' or (byte)'{' or (byte)'}' or (byte)')' or (byte)'>':
                Position++;
                return new PdfKeyword(((char)c).ToString());
        }
        // Every delimiter is handled above, so the token here is never empty.
        int start = Position;
        while (Position < Data.Length && !IsWhitespace(Data[Position]) && !IsDelimiter(Data[Position])) Position++;
        // Latin-1 maps each byte to the char with the same value.
        var token = Encoding.Latin1.GetString(Data, start, Position - start);
        // A leading sign, dot or digit means a number, even if the token is malformed.
        if (c is (byte)'+' or (byte)'-' or (byte)'.' || char.IsAsciiDigit((char)c)) return ReadNumberOrReference(token);
        return token switch
        {
            "true" => new PdfBool(true),
            "false" => new PdfBool(false),
            "null" => PdfNull.Instance,
            _ => new PdfKeyword(token),
        };
    }

    private int Peek(int ahead) => Position + ahead < Data.Length ? Data[Position + ahead] : -1;

    private PdfObject ReadNumberOrReference(string token)
    {
        // NumberStyles.None accepts digits only. Signed, fractional or overflowing tokens take the
        // lenient path below and can never start a reference.
        if (int.TryParse(token, NumberStyles.None, CultureInfo.InvariantCulture, out int num))
        {
            // Looks ahead for "G R"; anything else rewinds so the integer stands alone.
            int save = Position;
            // For example, "12 0 R" becomes a reference. "12 0 obj" rewinds and returns 12,
            // leaving "0" and "obj" for later reads.
            if (ReadBareToken() is { } g && int.TryParse(g, NumberStyles.None, CultureInfo.InvariantCulture, out int gen) && ReadBareToken() == "R")
                return new PdfReference(num, gen, document);
            Position = save;
            return new PdfNumber(num);
        }
        // Producers write oddities like "--5" or "5.-"; keep the leading sign and the digits and dots that follow.
        var sb = new StringBuilder();
        // For example, "--5" sets neg twice and gives −5, "5.-" stops after "5." and gives 5.0,
        // and "+3" skips the plus and gives 3.
        bool neg = false;
        foreach (var ch in token)
        {
            if (ch == '-' && sb.Length == 0) neg = true;
            else if (char.IsAsciiDigit(ch) || (ch == '.' && !sb.ToString().Contains('.'))) sb.Append(ch);
            else if (sb.Length > 0) break;
        }
        double.TryParse(sb.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double v);
        // Without a dot and within int range the number counts as an integer; "-3000000000" does
        // not.
        bool isInt = !sb.ToString().Contains('.') && Math.Abs(v) <= int.MaxValue;
        return new PdfNumber(neg ? -v : v, isInt);
    }

    /// <summary>
    /// Returns null at a delimiter or at the end of the data, which makes the reference check fail.
    /// </summary>
    private string? ReadBareToken()
    {
        SkipWhitespace();
        int start = Position;
        while (Position < Data.Length && !IsWhitespace(Data[Position]) && !IsDelimiter(Data[Position])) Position++;
        return Position > start ? Encoding.Latin1.GetString(Data, start, Position - start) : null;
    }

    private PdfName ReadName()
    {
        Position++;
        var bytes = new List<byte>();
        while (Position < Data.Length && !IsWhitespace(Data[Position]) && !IsDelimiter(Data[Position]))
        {
            // A '#' not followed by two hex digits is kept as a literal byte.
            if (Data[Position] == '#' && Position + 2 < Data.Length && IsHex(Data[Position + 1]) && IsHex(Data[Position + 2]))
            {
                bytes.Add((byte)(HexValue(Data[Position + 1]) * 16 + HexValue(Data[Position + 2])));
                Position += 3;
            }
            else bytes.Add(Data[Position++]);
        }
        // The strict UTF-8 decoder throws on invalid bytes, which triggers the Latin-1 fallback.
        var arr = bytes.ToArray();
        // Names are usually UTF-8; bytes that are not keep their Latin-1 reading.
        try { return new PdfName(new UTF8Encoding(false, true).GetString(arr)); }
        catch (DecoderFallbackException) { return new PdfName(Encoding.Latin1.GetString(arr)); }
    }

    private static bool IsHex(byte b) => char.IsAsciiHexDigit((char)b);
    /// <summary>
    /// OR with 0x20 lowercases hex letters before the offset is taken.
    /// </summary>
    private static int HexValue(byte b) => b <= '9' ? b - '0' : (b | 0x20) - 'a' + 10;

    private PdfString ReadHexString()
    {
        Position++;
        var bytes = new List<byte>();
        int hi = -1;
        while (true)
        {
            // A missing '>' throws rather than returning partial bytes.
            if (Position >= Data.Length) throw new PdfException("unterminated hex string");
            byte b = Data[Position++];
            if (b == '>') break;
            if (!IsHex(b)) continue;
            if (hi < 0) hi = HexValue(b);
            else { bytes.Add((byte)(hi * 16 + HexValue(b))); hi = -1; }
        }
        // An odd trailing digit is padded with zero, so "<ABC>" gives the bytes 0xAB and 0xC0.
        if (hi >= 0) bytes.Add((byte)(hi * 16));
        return new PdfString([.. bytes], true);
    }

    private PdfString ReadLiteralString()
    {
        Position++;
        var bytes = new List<byte>();
        int nesting = 1;
        while (true)
        {
            if (Position >= Data.Length) throw new PdfException("unterminated string");
            byte b = Data[Position++];
            // Balanced, unescaped parentheses are kept as bytes; only the ')' that brings nesting
            // back to zero ends the string.
            if (b == '(') nesting++;
            else if (b == ')' && --nesting == 0) break;
            else if (b == '\\')
            {
                // A backslash as the very last byte adds nothing.
                if (Position >= Data.Length) continue;
                b = Data[Position++];
                // Escapes not listed here, such as \(, \) and \\, keep the escaped byte itself.
                switch (b)
                {
                    case (byte)'n': b = 10; break;
                    case (byte)'r': b = 13; break;
                    case (byte)'t': b = 9; break;
                    case (byte)'b': b = 8; break;
                    case (byte)'f': b = 12; break;
                    // A backslash before an end of line continues the line and adds nothing; CR LF
                    // counts as one end of line.
                    case 13:
                        if (Position < Data.Length && Data[Position] == 10) Position++;
                        continue;
                    case 10: continue;
                    // Takes up to three octal digits, so "\101" is 65. The byte cast keeps the low
                    // 8 bits of larger values.
                    case >= (byte)'0' and <= (byte)'7':
                        int v = b - '0';
                        for (int i = 0; i < 2 && Position < Data.Length && Data[Position] is >= (byte)'0' and <= (byte)'7'; i++)
                            v = v * 8 + Data[Position++] - '0';
                        b = (byte)v;
                        break;
                }
            }
            bytes.Add(b);
        }
        return new PdfString([.. bytes]);
    }
}
