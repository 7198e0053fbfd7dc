using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace PdfEngine.Shell;

/// <summary>Plain RECT for the window rectangle Explorer hands over.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct RECT
{
    public int Left, Top, Right, Bottom;
    public readonly int Width => Right - Left;
    public readonly int Height => Bottom - Top;
}

/// <summary>Reads a whole COM IStream (what IInitializeWithStream hands us) into memory.</summary>
internal static class ComStreamReader
{
    public static byte[] ReadAll(IStream stream)
    {
        var output = new MemoryStream();
        byte[] buffer = new byte[64 * 1024];
        // IStream.Read reports the byte count through a native int pointer, so that int lives in
        // unmanaged memory.
        nint readPtr = Marshal.AllocHGlobal(sizeof(int));
        try
        {
            while (true)
            {
                stream.Read(buffer, buffer.Length, readPtr); // Read is not guaranteed to fill
                int read = Marshal.ReadInt32(readPtr);
                // A zero-byte read marks the end of the stream. An empty stream yields an empty
                // array.
                if (read <= 0) break;
                output.Write(buffer, 0, read);
            }
        }
        finally
        {
            Marshal.FreeHGlobal(readPtr);
        }

        return output.ToArray();
    }
}
