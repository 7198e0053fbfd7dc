/*
 * Runs a stream's bytes through its Filter chain, handling Flate, LZW, ASCIIHex, ASCII85 and
 * RunLength and the PNG or TIFF predictors that follow Flate and LZW. Decode pairs each filter
 * with its DecodeParms entry and feeds each decoder's output to the next. At the first filter it
 * does not handle, it stops and returns the bytes decoded so far, together with that filter's name
 * and parameters, so the renderer can finish the job. Inflate, Lzw and RunLength stop at damaged
 * or truncated input and keep what they decoded up to that point.
 */
using System.IO.Compression;

namespace PdfEngine.Core;

/// <summary>The stream filters the core decodes itself; image codecs are left to the renderer.</summary>
internal static class PdfFilters
{
    public static byte[] Decode(PdfDictionary dict, byte[] data, out string? remainingFilter, out PdfDictionary? remainingParms)
    {
        remainingFilter = null;
        remainingParms = null;
        // The abbreviated keys are the inline-image forms; when both forms are present, the full
        // key wins.
        var filterObj = dict.Get("Filter") ?? dict.Get("F");
        // A single filter becomes a one-item list and array items are resolved. No filter gives an
        // empty list, so the data comes back unchanged with both out values null.
        var filters = filterObj is PdfArray fa ? fa.Items.Select(f => f.Resolve()).ToList() : filterObj is null ? [] : [filterObj];
        var parmsObj = dict.Get("DecodeParms") ?? dict.Get("DP");
        for (int i = 0; i < filters.Count; i++)
        {
            // An array pairs entry i with filter i. A lone dictionary is applied to every filter
            // in the chain. A null or missing entry gives null parms, which means defaults.
            var parms = parmsObj is PdfArray pa ? pa.GetDict(i) : parmsObj as PdfDictionary;
            var name = (filters[i] as PdfName)?.Value;
            var decoded = name switch
            {
                "FlateDecode" or "Fl" => Predict(Inflate(data), parms),
                "LZWDecode" or "LZW" => Predict(Lzw(data, parms?.GetInt("EarlyChange") ?? 1), parms),
                "ASCIIHexDecode" or "AHx" => AsciiHex(data),
                "ASCII85Decode" or "A85" => Ascii85(data),
                "RunLengthDecode" or "RL" => RunLength(data),
                _ => null,
            };
            if (decoded is null)
            {
                // The short DCT and CCF names are expanded so the renderer sees one spelling. Any
                // other name, such as JPXDecode, passes as it is.
                remainingFilter = name switch { "DCT" => "DCTDecode", "CCF" => "CCITTFaxDecode", _ => name };
                remainingParms = parms;
                // Filters after this one are not applied. For example, [/FlateDecode /DCTDecode]
                // returns the inflated JPEG bytes with remainingFilter "DCTDecode".
                return data;
            }
            data = decoded;
        }
        return data;
    }

    private static byte[] Inflate(byte[] data)
    {
        // The zlib header is skipped and the checksum ignored, so slightly damaged streams still decode.
        int skip = data.Length >= 2 && (data[0] & 0x0F) == 8 && (data[0] * 256 + data[1]) % 31 == 0 ? 2 : 0;
        // DeflateStream wants raw deflate, so a zlib header is skipped only when it passes zlib's
        // check. For example, 0x78 0x9C is 30876 = 31 × 996, so both bytes are skipped; data
        // without a header is inflated from offset 0.
        using var input = new DeflateStream(new MemoryStream(data, skip, data.Length - skip), CompressionMode.Decompress);
        var output = new MemoryStream();
        var buffer = new byte[16384];
        try
        {
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0) output.Write(buffer, 0, n);
        }
        // A truncated stream keeps what was decoded before the damage.
        catch (InvalidDataException) { }
        // Holds whatever was written before any damage, and may be empty.
        return output.ToArray();
    }

    private static byte[] Predict(byte[] data, PdfDictionary? parms)
    {
        int predictor = parms?.GetInt("Predictor") ?? 1;
        // A missing Predictor or a value of 1 means no prediction.
        if (predictor < 2) return data;
        // parms cannot be null here, because a predictor of 2 or more came from it.
        int colors = Math.Max(1, parms!.GetInt("Colors") ?? 1), bpc = Math.Max(1, parms.GetInt("BitsPerComponent") ?? 8);
        int columns = Math.Max(1, parms.GetInt("Columns") ?? 1);
        // bpp is bytes per pixel, at least 1, and rowLen is the row size rounded up to whole
        // bytes. For example, Colors 3, bpc 8 and Columns 100 give bpp 3 and rowLen 300.
        int bpp = Math.Max(1, colors * bpc / 8), rowLen = (colors * bpc * columns + 7) / 8;
        if (predictor == 2)
        {
            // TIFF predictor 2: each component adds the one to its left; whole-byte components only.
            if (bpc is not (8 or 16)) return data;
            // The clone leaves the input untouched. Adding left to right means each byte adds a
            // neighbour that is already decoded.
            var o = (byte[])data.Clone();
            for (int row = 0; row < o.Length; row += rowLen)
                for (int i = row + bpp; i < Math.Min(row + rowLen, o.Length); i++)
                    if (bpc == 8) o[i] += o[i - bpp];
                    else if ((i - row) % 2 == 1)
                    {
                        // For 16-bit components, at the low byte the big-endian pair is summed
                        // with the pair bpp bytes earlier. The byte casts keep only the low 16
                        // bits, so a carry out wraps.
                        int v = ((o[i - 1] << 8) | o[i]) + ((o[i - 1 - bpp] << 8) | o[i - bpp]);
                        o[i - 1] = (byte)(v >> 8);
                        o[i] = (byte)v;
                    }
            return o;
        }
        // PNG predictors: every row starts with its own filter type byte.
        var result = new MemoryStream();
        // prev starts zeroed, so the first row's Up and UpLeft see zeros.
        var prev = new byte[rowLen];
        var cur = new byte[rowLen];
        for (int pos = 0; pos < data.Length; pos += rowLen + 1)
        {
            // Each row is one type byte plus rowLen bytes. A short last row supplies only n bytes.
            int type = data[pos], n = Math.Min(rowLen, data.Length - pos - 1);
            // Clearing makes the missing tail of a short row read as zero.
            Array.Clear(cur);
            Array.Copy(data, pos + 1, cur, 0, n);
            for (int i = 0; i < rowLen; i++)
            {
                int left = i >= bpp ? cur[i - bpp] : 0, up = prev[i], upLeft = i >= bpp ? prev[i - bpp] : 0;
                // The byte addition wraps mod 256. Type 0 and unknown types add nothing, and type
                // 3 floors the average.
                cur[i] += (byte)(type switch
                {
                    1 => left,
                    2 => up,
                    3 => (left + up) / 2,
                    4 => Paeth(left, up, upLeft),
                    _ => 0,
                });
            }
            // Only n bytes are written, so a short final row is not padded. The swap then makes
            // the decoded row the next row's prev.
            result.Write(cur, 0, n);
            (prev, cur) = (cur, prev);
        }
        return result.ToArray();
    }

    /// <summary>
    /// Returns the neighbour nearest to a + b − c, preferring a, then b, on ties. For example,
    /// a=10, b=20, c=15 gives p=15 with distances 5, 5 and 0, so c is returned.
    /// </summary>
    private static int Paeth(int a, int b, int c)
    {
        int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
        return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
    }

    private static byte[] Lzw(byte[] data, int earlyChange)
    {
        var output = new MemoryStream();
        var table = new List<byte[]>();
        // Codes 0–255 are single bytes. The two empty entries hold places for 256 (clear) and 257
        // (end), so the first new code is 258.
        void Reset() { table.Clear(); for (int i = 0; i < 256; i++) table.Add([(byte)i]); table.Add([]); table.Add([]); }
        Reset();
        int codeLen = 9, bitBuf = 0, bits = 0;
        byte[]? prev = null;
        foreach (var b in data)
        {
            // Codes are read most significant bit first. Since codes are at least 9 bits, one
            // input byte completes at most one code, and the mask below drops older bits.
            bitBuf = (bitBuf << 8) | b;
            bits += 8;
            if (bits < codeLen) continue;
            int code = (bitBuf >> (bits - codeLen)) & ((1 << codeLen) - 1);
            bits -= codeLen;
            if (code == 256) { Reset(); codeLen = 9; prev = null; continue; }
            if (code == 257) break;
            byte[] entry;
            if (code < table.Count) entry = table[code];
            else if (prev is not null && code == table.Count) entry = [.. prev, prev[0]];
            else break;
            output.Write(entry);
            // The table stops growing at 4096 entries, so the width never passes 12 bits.
            if (prev is not null && table.Count < 4096) table.Add([.. prev, entry[0]]);
            prev = entry;
            // With EarlyChange 1, the width moves to 10 bits once the table holds 511 entries;
            // with 0, it moves at 512.
            int limit = table.Count + earlyChange;
            codeLen = limit >= 2048 ? 12 : limit >= 1024 ? 11 : limit >= 512 ? 10 : 9;
        }
        return output.ToArray();
    }

    private static byte[] AsciiHex(byte[] data)
    {
        var output = new List<byte>();
        int hi = -1;
        foreach (var b in data)
        {
            // '>' is the end marker. Whitespace and any other non-hex byte are skipped.
            if (b == '>') break;
            if (!char.IsAsciiHexDigit((char)b)) continue;
            // OR with 0x20 lowercases letters, so 'A' and 'a' both give 10.
            int v = b <= '9' ? b - '0' : (b | 0x20) - 'a' + 10;
            if (hi < 0) hi = v;
            else { output.Add((byte)(hi * 16 + v)); hi = -1; }
        }
        // An odd trailing digit counts as the high nibble, so "A>" gives 0xA0.
        if (hi >= 0) output.Add((byte)(hi * 16));
        return [.. output];
    }

    private static byte[] Ascii85(byte[] data)
    {
        var output = new List<byte>();
        int i = 0, count = 0;
        uint acc = 0;
        // The optional "<~" opener is skipped.
        if (data.Length >= 2 && data[0] == '<' && data[1] == '~') i = 2;
        for (; i < data.Length; i++)
        {
            byte b = data[i];
            // '~' starts the "~>" end marker.
            if (b == '~') break;
            // 'z' stands for four zero bytes only at the start of a group.
            if (b == 'z' && count == 0) { output.AddRange([0, 0, 0, 0]); continue; }
            if (b < '!' || b > 'u') continue;
            // Base-85 digits accumulate most significant first; five of them make one big-endian
            // 32-bit group.
            acc = acc * 85 + (uint)(b - '!');
            if (++count == 5)
            {
                output.AddRange([(byte)(acc >> 24), (byte)(acc >> 16), (byte)(acc >> 8), (byte)acc]);
                acc = 0;
                count = 0;
            }
        }
        // A lone leftover character yields nothing. Two characters padded with 'u' yield one byte.
        if (count > 1)
        {
            // A final partial group is padded with 'u' and yields count-1 bytes.
            for (int k = count; k < 5; k++) acc = acc * 85 + 84;
            for (int k = 0; k < count - 1; k++) output.Add((byte)(acc >> (24 - 8 * k)));
        }
        return [.. output];
    }

    private static byte[] RunLength(byte[] data)
    {
        var output = new List<byte>();
        for (int i = 0; i < data.Length;)
        {
            // A length byte of 0–127 copies the next len+1 bytes, 129–255 repeats the next byte
            // 257−len times, and 128 ends the data. For example, 254 repeats a byte three times.
            int len = data[i++];
            if (len == 128) break;
            if (len < 128)
            {
                // A literal run is cut short at the end of the data.
                int n = Math.Min(len + 1, data.Length - i);
                output.AddRange(data.AsSpan(i, n).ToArray());
                i += n;
            }
            else if (i < data.Length) { output.AddRange(Enumerable.Repeat(data[i], 257 - len)); i++; }
        }
        return [.. output];
    }
}
