/*
 * Splits a content stream into operations by lexing one object at a time, gathering operands until
 * a keyword arrives and then yielding that keyword with the operands gathered so far. For an
 * inline image, ReadInlineImage reads from the same lexer. It expands abbreviated keys and
 * colour-space names through the two tables and finds where the image data ends. It first tries a
 * byte length that is either given or computed by UnfilteredLength, and falls back to scanning for
 * EI. It then moves the shared lexer past EI so that Read can carry on with the next operator. A
 * lexing error or a failed inline image ends the enumeration quietly.
 */
namespace PdfEngine.Core.Content;

/// <summary>One content-stream operator with the operands that preceded it.</summary>
public readonly record struct ContentOperation(string Operator, IReadOnlyList<PdfObject> Operands);

/// <summary>
///  Reads a content stream into operators. An inline image comes back as operator <c>BI</c> with one operand: a
///  <see cref="PdfStream"/> of its dictionary (abbreviated keys and device colour-space names expanded) and its data.
/// </summary>
public static class ContentReader
{
    /// <summary>
    /// Abbreviated inline-image keys with their full names; a key not listed is stored under its
    /// own name.
    /// </summary>
    private static readonly Dictionary<string, string> InlineKeys = new()
    {
        ["BPC"] = "BitsPerComponent", ["CS"] = "ColorSpace", ["D"] = "Decode", ["DP"] = "DecodeParms", ["F"] = "Filter",
        ["H"] = "Height", ["IM"] = "ImageMask", ["I"] = "Interpolate", ["W"] = "Width", ["L"] = "Length",
    };

    /// <summary>
    /// Only applied to the value of CS or ColorSpace when that value is a single name.
    /// </summary>
    private static readonly Dictionary<string, string> InlineSpaces = new()
    {
        ["G"] = "DeviceGray", ["RGB"] = "DeviceRGB", ["CMYK"] = "DeviceCMYK", ["I"] = "Indexed",
    };

    public static IEnumerable<ContentOperation> Read(byte[] content)
    {
        var lexer = new PdfLexer(content);
        var operands = new List<PdfObject>();
        while (true)
        {
            PdfObject? o;
            // Damaged content (an unterminated string or array) ends the stream rather than the page.
            try { o = lexer.ReadObject(); }
            catch (PdfException) { yield break; }
            if (o is null) yield break;
            // Anything that is not a keyword is an operand for the next operator.
            if (o is not PdfKeyword k) { operands.Add(o); continue; }
            // Stray delimiters are junk, not operators.
            if (k.Value is "]" or ">>" or "}" or "{" or ")" or ">") continue;
            if (k.Value == "BI")
            {
                PdfStream? image;
                try { image = ReadInlineImage(lexer); }
                catch (PdfException) { yield break; }
                if (image is null) yield break;
                // Operands that came before BI are dropped, so the yielded operation has the image
                // as its only operand.
                operands.Clear();
                yield return new ContentOperation("BI", [image]);
                continue;
            }
            yield return new ContentOperation(k.Value, operands);
            // A new list rather than Clear, because the operation just yielded still holds the old
            // list and clearing it would change what the caller received.
            operands = [];
        }
    }

    /// <summary>
    /// Reads name/value pairs until the ID keyword, then slices out the raw image bytes and leaves
    /// the lexer just past EI; it returns null when the content ends before ID.
    /// </summary>
    private static PdfStream? ReadInlineImage(PdfLexer lexer)
    {
        var dict = new PdfDictionary();
        while (true)
        {
            var key = lexer.ReadObject();
            if (key is null) return null;
            if (key is PdfKeyword { Value: "ID" }) break;
            // A token that is not a name cannot be a key and is skipped without reading a value.
            if (key is not PdfName name) continue;
            var value = lexer.ReadValue();
            if (value is PdfName v && name.Value is "CS" or "ColorSpace" && InlineSpaces.TryGetValue(v.Value, out var space)) value = new PdfName(space);
            // An array value whose first element is the name I, as in an abbreviated indexed
            // space, has that element rewritten to Indexed.
            if (value is PdfArray { Count: > 0 } a && a.GetName(0) == "I") a.Items[0] = new PdfName("Indexed");
            dict[InlineKeys.GetValueOrDefault(name.Value, name.Value)] = value;
        }
        var data = lexer.Data;
        // One whitespace byte separates ID from the data.
        int start = Math.Min(lexer.Position + 1, data.Length), end = -1;
        // Uses the given length first; an unfiltered image's length can be computed; a filtered
        // one without a length gets -1, which forces the EI scan below.
        int length = dict.GetInt("Length") ?? (dict.Get("Filter") is null ? UnfilteredLength(dict) : -1);
        if (length >= 0 && start + length <= data.Length)
        {
            end = start + length;
            // Trust the length only when EI follows it.
            int p = end;
            while (p < data.Length && PdfLexer.IsWhitespace(data[p])) p++;
            if (!(p + 1 < data.Length && data[p] == 'E' && data[p + 1] == 'I')) end = -1;
        }
        int resume;
        if (end >= 0)
        {
            resume = end;
            while (resume < data.Length && PdfLexer.IsWhitespace(data[resume])) resume++;
            // Skips the whitespace after the data, then the two bytes of EI.
            resume += 2;
        }
        else
        {
            end = start;
            // Looks for whitespace, then EI, then either more whitespace or the end of the data;
            // the data stops before that first whitespace byte.
            while (end + 2 < data.Length && !(PdfLexer.IsWhitespace(data[end]) && data[end + 1] == 'E' && data[end + 2] == 'I'
                                              && (end + 3 == data.Length || PdfLexer.IsWhitespace(data[end + 3])))) end++;
            // No EI found, so everything left in the stream is taken as image data.
            if (end + 2 >= data.Length) end = data.Length;
            resume = Math.Min(data.Length, end + 3);
        }
        lexer.Position = resume;
        // The returned stream carries no Length; the size of its byte slice gives the data length.
        dict.Remove("Length");
        return new PdfStream(dict, data[start..end]);
    }

    /// <summary>
    /// The byte size of unfiltered image data: rows are padded to whole bytes. For example, Width
    /// 10, Height 2, DeviceRGB and 8 bits per component give (10*3*8+7)/8*2 = 60. It returns -1
    /// when the component count or the size is unknown.
    /// </summary>
    private static int UnfilteredLength(PdfDictionary dict)
    {
        // An image mask always has one component at one bit; names were already expanded in
        // ReadInlineImage, so only full names are matched here.
        int comps = dict.GetBool("ImageMask") == true ? 1 : dict.GetName("ColorSpace") switch
        {
            "DeviceGray" or "CalGray" => 1,
            "DeviceRGB" or "CalRGB" => 3,
            "DeviceCMYK" => 4,
            _ => dict.Get("ColorSpace") is PdfArray { Count: > 0 } a && a.GetName(0) == "Indexed" ? 1 : 0,
        };
        int bpc = dict.GetBool("ImageMask") == true ? 1 : dict.GetInt("BitsPerComponent") ?? 8;
        int w = dict.GetInt("Width") ?? 0, h = dict.GetInt("Height") ?? 0;
        return comps == 0 || w <= 0 || h <= 0 ? -1 : (w * comps * bpc + 7) / 8 * h;
    }
}
