/*
 * Wraps the byte stream's read, write and end-of-stream query so callers can pass managed arrays
 * and out variables. Buffer sizes come from the array length, and a null array counts as zero
 * bytes.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Media_MediaFoundation_IMFByteStream_Extensions
{
    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFByteStream.IsEndOfStream(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void IsEndOfStream(this Windows.Win32.Media.MediaFoundation.IMFByteStream @this, out Windows.Win32.Foundation.BOOL pfEndOfStream)
    {
        fixed (Windows.Win32.Foundation.BOOL* pfEndOfStream_1 = &pfEndOfStream)
        {
            @this.IsEndOfStream(pfEndOfStream_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFByteStream.Read(byte*, uint, out uint)" />
    internal static void Read(this Windows.Win32.Media.MediaFoundation.IMFByteStream @this, byte[] pb, out uint pcbRead)
    {
        // The whole array is offered, so a 4096-byte array requests up to 4096 bytes; pcbRead
        // tells how many actually arrived, which can be fewer near the end of the stream.
        @this.Read(pb, (uint)(pb is null ? 0 : pb.Length), out pcbRead);
    }

    /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFByteStream.Write(byte*, uint, out uint)" />
    internal static void Write(this Windows.Win32.Media.MediaFoundation.IMFByteStream @this, byte[] pb, out uint pcbWritten)
    {
        @this.Write(pb, (uint)(pb is null ? 0 : pb.Length), out pcbWritten);
    }
}
