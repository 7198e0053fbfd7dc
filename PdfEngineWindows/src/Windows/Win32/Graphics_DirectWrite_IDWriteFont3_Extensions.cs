/*
 * Lets callers query an IDWriteFont3 with out variables and spans instead of raw pointers. Each
 * method pins its managed output with fixed and passes the pinned address to the interface method
 * of the same name. The pinned region ends as soon as that single call returns, so no pointer is
 * kept afterwards. GetUnicodeRanges hands back the interface's result code; every other method
 * here returns nothing.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFont3_Extensions
{
    /// <summary>
    /// Only exists needs pinning. informationalStrings is forwarded as an out argument of the
    /// interface method itself, so it needs no pointer.
    /// </summary>
    internal static unsafe void GetInformationalStrings(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, global::Windows.Win32.Graphics.DirectWrite.DWRITE_INFORMATIONAL_STRING_ID informationalStringID, out global::Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings informationalStrings, out global::Windows.Win32.Foundation.BOOL exists)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* existsPointer = &exists)
        {
            @this.GetInformationalStrings(informationalStringID, out informationalStrings, existsPointer);
        }
    }

    /// <summary>
    /// The two GetMetrics overloads differ only in the out struct type. Out arguments must match
    /// exactly, so declaring the variable as DWRITE_FONT_METRICS picks this overload and
    /// DWRITE_FONT_METRICS1 picks the one below.
    /// </summary>
    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS fontMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontMetricsPointer = &fontMetrics)
        {
            @this.GetMetrics(fontMetricsPointer);
        }
    }

    internal static unsafe void HasCharacter(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, uint unicodeValue, out global::Windows.Win32.Foundation.BOOL exists)
    {
        fixed (global::Windows.Win32.Foundation.BOOL* existsPointer = &exists)
        {
            @this.HasCharacter(unicodeValue, existsPointer);
        }
    }

    internal static unsafe void GetMetrics(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1 fontMetrics)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetricsPointer = &fontMetrics)
        {
            @this.GetMetrics(fontMetricsPointer);
        }
    }

    /// <summary>
    /// The panose struct is filled through its pinned address. The pointer is valid only inside the
    /// fixed block.
    /// </summary>
    internal static unsafe void GetPanose(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, out global::Windows.Win32.Graphics.DirectWrite.DWRITE_PANOSE panose)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_PANOSE* panosePointer = &panose)
        {
            @this.GetPanose(panosePointer);
        }
    }

    /// <summary>
    /// The span's length is sent as the capacity, so a span of 8 ranges offers room for 8; an empty
    /// span pins to a null pointer with capacity 0. The HRESULT and actualRangeCount come straight
    /// from the interface, so a caller can compare actualRangeCount with the span length.
    /// </summary>
    internal static unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFont3 @this, global::System.Span<global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE> unicodeRanges, out uint actualRangeCount)
    {
        fixed (global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRangesPointer = unicodeRanges)
        {
            return @this.GetUnicodeRanges((uint)unicodeRanges.Length, unicodeRangesPointer, out actualRangeCount);
        }
    }
}
