/*
 * Shows a PDF's first pages as a vertical column inside a native child window with its own
 * vertical scroll bar. Load keeps the bytes and calls RenderIfNeeded, which parses the document
 * and rasterizes each page to the current column width through PageRaster.Render. Later resizes
 * re-render only when that width changes. A static window procedure looks up the instance for each
 * HWND in a shared map and routes size, scroll, wheel and paint messages to it. Scrolling keeps
 * one pixel offset, clamped to the content height, which Paint subtracts when drawing each visible
 * page.
 */
using System.Runtime.InteropServices;
using PdfEngine.Core.Document;
namespace PdfEngine.Shell;

/// <summary>
/// The preview pane's child window: a continuous column of rendered pages with native
/// scrolling. It keeps the document's bytes and renders its own pages.
/// </summary>
public sealed class PreviewWindow
{
    private const int WS_CHILD = 0x40000000;
    private const int WS_VISIBLE = 0x10000000;
    private const int WS_VSCROLL = 0x00200000;
    private const uint WM_PAINT = 0x000F;
    private const uint WM_SIZE = 0x0005;
    private const uint WM_VSCROLL = 0x0115;
    private const uint WM_MOUSEWHEEL = 0x020A;
    private const uint WM_ERASEBKGND = 0x0014;
    private const int SB_VERT = 1;
    private const int SIF_ALL = 0x17;
    /// <summary>
    /// Pixel margin above, below and left of the pages and between them. ContentHeight and the
    /// column width both count it, so changing it moves layout and scroll range together.
    /// </summary>
    private const int Gap = 12;

    /// <summary>
    /// Zero until the window class is registered, so EnsureClass registers the class only once.
    /// </summary>
    private static ushort s_atom;
    /// <summary>
    /// Held in a static field so the delegate behind the native function pointer given to
    /// RegisterClassExW stays reachable for as long as windows of the class exist.
    /// </summary>
    private static readonly WndProc s_proc = new WndProc(StaticProc);
    /// <summary>
    /// Maps each live HWND to its instance, because the class procedure is static. Every access
    /// goes through a lock on the dictionary.
    /// </summary>
    private static readonly Dictionary<nint, PreviewWindow> s_windows = new();
    private static readonly nint s_className = Marshal.StringToHGlobalUni("PdfEnginePreviewWindow");

    /// <summary>
    /// Rendered page bitmaps in document order, each stored as pixel bytes plus size. Paint stacks
    /// them from top to bottom.
    /// </summary>
    private readonly List<(byte[] Pixels, int Width, int Height)> _pages = new();
    private byte[]? _data;
    private int _scroll;
    /// <summary>Wheel travel times 48 px not yet scrolled, under one pixel (120).</summary>
    private int _wheel;
    private int _renderedWidth;
    /// <summary>
    /// Page cap remembered from the last Load, so later resizes re-render the same number of pages.
    /// </summary>
    private int _maxPages = 20;

    public nint Handle { get; private set; }
    public int PageCount => _pages.Count;
    /// <summary>Total child height in pixels — the scroll range.</summary>
    public int ContentHeight => _pages.Sum(p => p.Height + Gap) + Gap;

    private static void EnsureClass()
    {
        if (s_atom != 0) return;
        var cls = new WNDCLASSEX
        {
            cbSize = (uint)Marshal.SizeOf<WNDCLASSEX>(),
            style = 0x0003, // CS_HREDRAW | CS_VREDRAW
            lpfnWndProc = Marshal.GetFunctionPointerForDelegate(s_proc),
            hInstance = GetModuleHandleW(null),
            lpszClassName = s_className,
            hbrBackground = nint.Zero, // WM_ERASEBKGND is answered ourselves
        };
        s_atom = RegisterClassExW(ref cls);
        if (s_atom == 0) throw new InvalidOperationException("RegisterClassEx failed: " + Marshal.GetLastWin32Error());
    }

    public void Create(nint parent, RECT rect)
    {
        // Calling Create again on a live window only moves it to the new parent and rectangle, so
        // DoPreview can run more than once.
        if (Handle != nint.Zero) { Reparent(parent, rect); return; }
        EnsureClass();
        Handle = CreateWindowExW(0, s_className, null,
            WS_CHILD | WS_VISIBLE | WS_VSCROLL,
            rect.Left, rect.Top, Math.Max(1, rect.Width), Math.Max(1, rect.Height),
            parent, nint.Zero, GetModuleHandleW(null), nint.Zero);
        if (Handle == nint.Zero) throw new InvalidOperationException("CreateWindowEx failed: " + Marshal.GetLastWin32Error());
        // The handle is mapped only after CreateWindowExW returns, so messages sent during
        // creation get default handling.
        lock (s_windows) s_windows[Handle] = this;
    }

    public void Reparent(nint parent, RECT rect)
    {
        if (Handle == nint.Zero) return;
        SetParent(Handle, parent);
        Resize(rect);
    }

    public void Resize(RECT rect)
    {
        if (Handle == nint.Zero) return;
        MoveWindow(Handle, rect.Left, rect.Top, Math.Max(1, rect.Width), Math.Max(1, rect.Height), true);
        // Resizing re-renders only if the new client width changes the column width.
        RenderIfNeeded();
    }

    public void Focus()
    {
        if (Handle != nint.Zero) SetFocus(Handle);
    }

    public void Destroy()
    {
        if (Handle == nint.Zero) return;
        // The map entry is dropped before DestroyWindow, so messages sent while the window is torn
        // down fall through to DefWindowProcW.
        lock (s_windows) s_windows.Remove(Handle);
        DestroyWindow(Handle);
        Handle = nint.Zero;
    }

    public void Load(byte[] data, int maxPages)
    {
        _data = data;
        // Clearing the pages and the rendered width forces RenderIfNeeded to rasterize again, even
        // when the width is unchanged.
        _pages.Clear();
        _renderedWidth = 0;
        _scroll = 0;
        RenderIfNeeded(maxPages);
        UpdateScroll();
        // InvalidateRect followed by UpdateWindow paints the new pages right away instead of
        // waiting for the queue.
        if (Handle != nint.Zero) { InvalidateRect(Handle, 0, true); UpdateWindow(Handle); }
    }

    private void RenderIfNeeded(int? maxPages = null)
    {
        // A null argument keeps the previous cap; WM_SIZE and Resize pass none.
        if (maxPages is int m) _maxPages = m;
        if (_data is null || Handle == nint.Zero) return;
        GetClientRect(Handle, out var rect);
        // Column width is the client width less one Gap on each side, never below 32. A 400 px
        // client gives 376, and each page is scaled so its width fits that.
        int colWidth = Math.Max(32, rect.Width - 2 * Gap);
        // The parse is skipped when the width matches the last render. With no pages stored, as
        // after a failed or empty load, the document is parsed again.
        if (colWidth == _renderedWidth && _pages.Count > 0) return;
        _renderedWidth = colWidth;
        _pages.Clear();
        // An exception ends rendering quietly. Pages rendered before it stay in the list and are
        // shown.
        try
        {
            var doc = PdfDocument.Load(_data!);
            for (int i = 0; i < Math.Min(doc.PageCount, _maxPages); i++)
                _pages.Add(PageRaster.Render(doc.GetPage(i), colWidth, fitWidthOnly: true));
        }
        catch { /* unreadable documents never break the host */ }
        UpdateScroll();
    }

    private void UpdateScroll()
    {
        if (Handle == nint.Zero) return;
        GetClientRect(Handle, out var rect);
        // The range runs from 0 to ContentHeight-1 with the client height as page size. Three 500
        // px pages give 3*(500+12)+12 = 1548, so nMax is 1547, and in a 600 px pane the top
        // position is 1547-600+1 = 948.
        var si = new SCROLLINFO
        {
            cbSize = Marshal.SizeOf<SCROLLINFO>(),
            fMask = SIF_ALL,
            nMin = 0,
            nMax = Math.Max(0, ContentHeight - 1),
            nPage = (uint)Math.Max(1, rect.Height),
            nPos = _scroll,
        };
        SetScrollInfo(Handle, SB_VERT, ref si, true);
        // Reading the info back picks up the position as Windows clamped it to the new range. This
        // keeps _scroll and the bar in step after the content or the pane shrinks.
        GetScrollInfo(Handle, SB_VERT, ref si);
        _scroll = si.nPos;
    }

    private static nint StaticProc(nint hWnd, uint msg, nint wParam, nint lParam)
    {
        PreviewWindow? self;
        lock (s_windows) s_windows.TryGetValue(hWnd, out self);
        if (self is null) return DefWindowProcW(hWnd, msg, wParam, lParam);
        try
        {
            switch (msg)
            {
                // Reports the background as erased, because Paint fills the whole client area
                // itself.
                case WM_ERASEBKGND: return 1;
                // A resize can change the column width, so pages may be re-rendered, the scroll
                // range is recomputed and the whole client area is repainted.
                case WM_SIZE: self.RenderIfNeeded(); self.UpdateScroll(); InvalidateRect(hWnd, 0, true); return 0;
                case WM_PAINT: self.Paint(); return 0;
                // The low word of wParam is the scroll request code, and the high word is the
                // 16-bit thumb position.
                case WM_VSCROLL: self.OnScroll((int)(wParam.ToInt64() & 0xFFFF), (int)((wParam.ToInt64() >> 16) & 0xFFFF)); return 0;
                // The wheel delta is signed in the high word. One notch (120) scrolls 48 px, and
                // wheel-up is positive, so it is negated. What falls short of a whole pixel is
                // kept for the next message, so small high-resolution deltas add up.
                case WM_MOUSEWHEEL:
                    // One notch up (+120) adds -5760, which scrolls 48 px up with nothing left
                    // over. A delta of 3 adds -144, which scrolls 1 px up and keeps -24, because
                    // C# division and remainder truncate toward zero.
                    self._wheel -= (short)((wParam.ToInt64() >> 16) & 0xFFFF) * 48;
                    self.ScrollBy(self._wheel / 120); self._wheel %= 120; return 0;
            }
        }
        catch { /* keep the message pump alive */ }
        // Messages with no handler here, and any message whose handler threw, get default
        // handling.
        return DefWindowProcW(hWnd, msg, wParam, lParam);
    }

    private void OnScroll(int code, int trackPos)
    {
        // Page steps use the client height, so one step brings a full pane of new content.
        GetClientRect(Handle, out var rect);
        switch (code)
        {
            case 0: ScrollBy(-48); break; // LINEUP
            case 1: ScrollBy(48); break; // LINEDOWN
            case 2: ScrollBy(-rect.Height); break; // PAGEUP
            case 3: ScrollBy(rect.Height); break; // PAGEDOWN
            case 4: case 5: ScrollTo(trackPos); break; // THUMBPOSITION / THUMBTRACK
            case 6: ScrollTo(0); break; // TOP
            // ScrollTo clamps int.MaxValue to the last valid position.
            case 7: ScrollTo(int.MaxValue); break; // BOTTOM
        }
    }

    public void ScrollBy(int delta) => ScrollTo(_scroll + delta);

    public void ScrollTo(int pos)
    {
        GetClientRect(Handle, out var rect);
        // For 1548 px of content in a 600 px pane the clamp range is 0..948. Content shorter than
        // the pane pins the position to 0.
        _scroll = Math.Clamp(pos, 0, Math.Max(0, ContentHeight - rect.Height));
        UpdateScroll();
        // Every move repaints the whole client area.
        InvalidateRect(Handle, 0, true);
    }

    public int ScrollPosition => _scroll;

    private void Paint()
    {
        // BeginPaint is paired with the EndPaint in finally, so the update region is validated
        // even if drawing throws; otherwise WM_PAINT would keep arriving.
        var hdc = BeginPaint(Handle, out var ps);
        try
        {
            GetClientRect(Handle, out var rect);
            // The brush is created and deleted on each paint, so it does not outlive this call.
            var brush = CreateSolidBrush(0x00F3F3F3); // BGR: near-white
            FillRect(hdc, ref rect, brush);
            DeleteObject(brush);
            // y is each page's top edge in client coordinates: Gap below the content top, moved up
            // by the scroll offset.
            int y = Gap - _scroll;
            foreach (var page in _pages)
            {
                // Pages wholly above or below the client area are not drawn, but they still
                // advance y.
                if (y + page.Height >= 0 && y <= rect.Height)
                {
                    // A negative height declares top-down rows. Compression 0 is uncompressed
                    // BI_RGB at 32 bits per pixel.
                    var bmi = new BITMAPINFOHEADER
                    {
                        biSize = Marshal.SizeOf<BITMAPINFOHEADER>(),
                        biWidth = page.Width,
                        biHeight = -page.Height,
                        biPlanes = 1,
                        biBitCount = 32,
                    };
                    // Each page is drawn at its rendered size with no scaling, left edge at Gap.
                    SetDIBitsToDevice(hdc, Gap, y, (uint)page.Width, (uint)page.Height,
                        0, 0, 0, (uint)page.Height, page.Pixels, ref bmi, 0);
                }
                y += page.Height + Gap;
            }
        }
        finally { EndPaint(Handle, ref ps); }
    }

    private delegate nint WndProc(nint hWnd, uint msg, nint wParam, nint lParam);

    private struct BITMAPINFOHEADER
    {
        public int biSize, biWidth, biHeight;
        public short biPlanes, biBitCount;
        public int biCompression, biSizeImage, biXPelsPerMeter, biYPelsPerMeter, biClrUsed, biClrImportant;
    }

    private struct PAINTSTRUCT
    {
        public nint hdc;
        public int fErase;
        public RECT rcPaint;
        public int fRestore;
        public int fIncUpdate;
        /// <summary>
        /// Sized to the 32 reserved bytes of the Win32 PAINTSTRUCT so the marshalled layout
        /// matches.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] rgbReserved;
    }

    private struct SCROLLINFO
    {
        public int cbSize, fMask, nMin, nMax;
        public uint nPage;
        public int nPos, nTrackPos;
    }

    private struct WNDCLASSEX
    {
        public uint cbSize, style;
        public nint lpfnWndProc;
        public int cbClsExtra, cbWndExtra;
        public nint hInstance, hIcon, hCursor, hbrBackground, lpszMenuName, lpszClassName, hIconSm;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern ushort RegisterClassExW(ref WNDCLASSEX cls);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern nint CreateWindowExW(int exStyle, nint className, string? windowName, int style,
        int x, int y, int w, int h, nint parent, nint menu, nint instance, nint param);

    [DllImport("user32.dll")]
    private static extern nint DefWindowProcW(nint hWnd, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll")]
    private static extern bool DestroyWindow(nint hWnd);

    [DllImport("user32.dll")]
    private static extern nint SetParent(nint child, nint parent);

    [DllImport("user32.dll")]
    private static extern bool MoveWindow(nint hWnd, int x, int y, int w, int h, bool repaint);

    [DllImport("user32.dll")]
    private static extern nint SetFocus(nint hWnd);

    [DllImport("user32.dll")]
    private static extern bool InvalidateRect(nint hWnd, nint rect, bool erase);

    [DllImport("user32.dll")]
    private static extern nint BeginPaint(nint hWnd, out PAINTSTRUCT ps);

    [DllImport("user32.dll")]
    private static extern bool EndPaint(nint hWnd, ref PAINTSTRUCT ps);

    [DllImport("user32.dll")]
    private static extern bool GetClientRect(nint hWnd, out RECT rect);

    [DllImport("user32.dll")]
    private static extern int SetScrollInfo(nint hWnd, int bar, ref SCROLLINFO si, bool redraw);

    [DllImport("user32.dll")]
    private static extern bool GetScrollInfo(nint hWnd, int bar, ref SCROLLINFO si);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern nint GetModuleHandleW(string? name);

    [DllImport("user32.dll")]
    private static extern bool UpdateWindow(nint hWnd);

    [DllImport("gdi32.dll")]
    private static extern int SetDIBitsToDevice(nint hdc, int xDest, int yDest, uint w, uint h, int xSrc, int ySrc,
        uint startScan, uint lines, byte[] bits, ref BITMAPINFOHEADER bmi, uint usage);

    [DllImport("gdi32.dll")]
    private static extern nint CreateSolidBrush(uint color);

    [DllImport("user32.dll")]
    private static extern int FillRect(nint hdc, ref RECT rect, nint brush);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(nint obj);
}
