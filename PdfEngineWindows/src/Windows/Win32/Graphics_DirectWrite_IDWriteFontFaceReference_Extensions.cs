/*
 * Wraps IDWriteFontFaceReference calls that need pointers. A FILETIME is pinned as an out target,
 * a string is pinned and passed as PCWSTR with a caller-given count, and a glyph array is passed
 * with a count taken from its length.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_DirectWrite_IDWriteFontFaceReference_Extensions
{
    internal static unsafe void GetFileTime(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference @this, out global::System.Runtime.InteropServices.ComTypes.FILETIME lastWriteTime)
    {
        fixed (global::System.Runtime.InteropServices.ComTypes.FILETIME* lastWriteTimePointer = &lastWriteTime)
        {
            @this.GetFileTime(lastWriteTimePointer);
        }
    }

    /// <summary>
    /// characterCount is passed through as given rather than taken from the string's length. A null
    /// characters pins to a null pointer.
    /// </summary>
    internal static unsafe void EnqueueCharacterDownloadRequest(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference @this, string characters, uint characterCount)
    {
        fixed (char* charactersPointer = characters)
        {
            @this.EnqueueCharacterDownloadRequest((global::Windows.Win32.Foundation.PCWSTR)charactersPointer, characterCount);
        }
    }

    /// <summary>
    /// A null glyph array sends count 0; otherwise the count is the array length.
    /// </summary>
    internal static void EnqueueGlyphDownloadRequest(this global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference @this, ushort[]? glyphIndices) => @this.EnqueueGlyphDownloadRequest(glyphIndices, glyphIndices is null ? 0 : (uint)glyphIndices.Length);
}
