using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PdfEngine.Core.Document;

namespace PdfEngine.Shell;

/// <summary>The thumbnail handler Explorer loads.
/// [ClassInterface(None)] keeps Explorer on the IUnknown-only interfaces it
/// expects, out of the managed-IDispatch vtable. It is registered by CLSID.</summary>
[ComVisible(true)]
[Guid(Clsid)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class ThumbnailProvider : IInitializeWithStream, IThumbnailProvider
{
    public const string Clsid = "7F4A2C1E-5B3D-4E8A-9C6F-2D1B8E7A3F10";
    /// <summary>
    /// The generic E_FAIL HRESULT, reported to Explorer for an uninitialized handler or a document
    /// with no pages.
    /// </summary>
    const int E_FAIL = unchecked((int)0x80004005);
    /// <summary>
    /// The whole stream is held in memory between Initialize and GetThumbnail.
    /// </summary>
    byte[]? _data;

    public void Initialize(IStream stream, uint grfMode)
        => _data = ComStreamReader.ReadAll(stream);

    public void GetThumbnail(uint cx, out nint phbmp, out WTS_ALPHATYPE pdwAlpha)
    {
        phbmp = 0;
        // Set before any throw so that both out values are defined on every path.
        pdwAlpha = WTS_ALPHATYPE.WTSAT_ARGB;
        if (_data == null) throw new COMException("not initialized", E_FAIL);
        // Requested sizes are clamped to 16..1024: a request of 4 renders at 16, and one of 2560
        // renders at 1024.
        var (pixels, w, h) = RenderFile(_data, (int)Math.Clamp(cx, 16u, 1024u));
        phbmp = PageRaster.ToHBitmap(pixels, w, h);
    }

    public static (byte[] pixels, int width, int height) RenderFile(byte[] data, int size)
    {
        // The shell's job is throughput: one page, scaled to the request, and
        // NOTHING else.
        var doc = PdfDocument.Load(data);
        // An empty document fails the call instead of producing a blank bitmap.
        if (doc.PageCount == 0) throw new COMException("no pages", E_FAIL);
        return PageRaster.Render(doc.GetPage(0), size, false);
    }
}
