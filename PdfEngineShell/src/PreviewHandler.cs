using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PdfEngine.Shell;

/// <summary>
/// The preview pane: Explorer hands over a parent window + rectangle and expects a child
/// window that renders the document, leaving the host's menus and keyboard alone.
/// </summary>
[ComVisible(true)]
[Guid(Clsid)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class PreviewHandler : IInitializeWithStream, IPreviewHandler, IOleWindow
{
    public const string Clsid = "3C9D5E2A-8B41-4F6C-A7D3-5E2F1B9C4A21";
    private const int MaxPages = 20;
    private byte[]? _data;
    private nint _parent;
    private RECT _rect;
    private PreviewWindow? _window;

    public void Initialize(IStream stream, uint grfMode) => _data = ComStreamReader.ReadAll(stream);

    public void SetWindow(nint hwnd, ref RECT prc)
    {
        _parent = hwnd;
        _rect = prc;
        _window?.Reparent(hwnd, prc);
    }

    public void SetRect(ref RECT prc)
    {
        _rect = prc;
        _window?.Resize(prc);
    }

    public void DoPreview()
    {
        // 0x80004005 is E_FAIL; DoPreview requires both Initialize and SetWindow to have run
        // first.
        if (_data is null || _parent == nint.Zero) throw new COMException("not initialized", unchecked((int)0x80004005));
        // The window is reused across DoPreview calls. Create reparents an existing handle instead
        // of making a second one.
        _window ??= new PreviewWindow();
        _window.Create(_parent, _rect);
        _window.Load(_data, MaxPages);
    }

    public void Unload()
    {
        // Destroy drops the handle from the static map before destroying it, so late messages fall
        // through to DefWindowProc.
        _window?.Destroy();
        _window = null;
        _data = null;
    }

    public void SetFocus() => _window?.Focus();
    public void QueryFocus(out nint phwnd) => phwnd = _window?.Handle ?? nint.Zero;
    /// <summary>
    /// Returning 1 (S_FALSE) leaves every key to the host window.
    /// </summary>
    public int TranslateAccelerator(ref MSG pmsg) => 1; // S_FALSE: the host window may handle it
    public void GetWindow(out nint phwnd) => phwnd = _window?.Handle ?? nint.Zero;
    public void ContextSensitiveHelp(bool fEnterMode) { }

    /// <summary>Creates a preview window and loads the document into it without COM activation.</summary>
    public static PreviewWindow CreateWindow(nint parent, RECT rect, byte[] data, int maxPages = MaxPages)
    {
        var window = new PreviewWindow();
        window.Create(parent, rect);
        window.Load(data, maxPages);
        return window;
    }
}
