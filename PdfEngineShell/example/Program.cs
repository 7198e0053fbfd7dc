using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PdfEngine.Shell;

// Explorer's part for one .pdf: hand the file over as an IStream, then ask for a 256 px thumbnail.
if (args.Length != 1) { Console.Error.WriteLine("usage: PdfEngine.Shell.Example <file.pdf>"); return 2; }
Console.WriteLine($"comhost: {ShellRegistration.ComHostPath(Environment.ProcessPath!) ?? "(none: no comhost with its runtime config beside this program)"}");
Console.WriteLine($"runtime: {SharedRuntime.Find()?.ToString() ?? "(none found)"}");

using var file = File.OpenRead(args[0]);
var provider = new ThumbnailProvider();
((IInitializeWithStream)provider).Initialize(new ReadOnlyStream(file), 0); // STGM_READ
try
{
    ((IThumbnailProvider)provider).GetThumbnail(256, out var hbmp, out var alpha);
    Console.WriteLine($"thumbnail: HBITMAP 0x{hbmp:X}, {alpha}");
    return 0;
}
catch (Exception e)
{
    Console.WriteLine($"thumbnail failed in {e.TargetSite?.Name}: {e.GetType().Name}: {e.Message}");
    return 1;
}

/// <summary>The read side of an IStream over a .NET stream: what a shell data source hands the handler.</summary>
sealed class ReadOnlyStream(Stream stream) : IStream
{
    public void Read(byte[] pv, int cb, nint pcbRead)
    {
        int n = stream.Read(pv, 0, cb);
        if (pcbRead != 0) Marshal.WriteInt32(pcbRead, n);
    }

    // The handler only reads the stream through to its end.
    public void Seek(long dlibMove, int dwOrigin, nint plibNewPosition) => throw new NotSupportedException();
    public void Stat(out STATSTG pstatstg, int grfStatFlag) => throw new NotSupportedException();
    public void Write(byte[] pv, int cb, nint pcbWritten) => throw new NotSupportedException();
    public void SetSize(long libNewSize) => throw new NotSupportedException();
    public void CopyTo(IStream pstm, long cb, nint pcbRead, nint pcbWritten) => throw new NotSupportedException();
    public void Commit(int grfCommitFlags) { }
    public void Revert() { }
    public void LockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
    public void UnlockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
    public void Clone(out IStream ppstm) => throw new NotSupportedException();
}
