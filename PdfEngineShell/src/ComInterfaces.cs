/*
 * Declares COM interop contracts for initializing from a stream, producing thumbnails, exposing a
 * window handle and driving a preview pane. Each interface is IUnknown-based, so its methods must
 * stay in the same order as the native vtable; reordering them would call the wrong slot.
 */
using System.Runtime.InteropServices;

namespace PdfEngine.Shell;

[ComImport, Guid("b824b49d-22ac-4161-ac8a-9916e8fa3f7f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IInitializeWithStream
{
    void Initialize(System.Runtime.InteropServices.ComTypes.IStream stream, uint grfMode);
}

[ComImport, Guid("e357fccd-a995-4576-b01f-234630154e96"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IThumbnailProvider
{
    void GetThumbnail(uint cx, out IntPtr phbmp, out WTS_ALPHATYPE pdwAlpha);
}

public enum WTS_ALPHATYPE
{
    WTSAT_UNKNOWN = 0,
    WTSAT_RGB = 1,
    WTSAT_ARGB = 2,
}

[ComImport, Guid("00000114-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleWindow
{
    void GetWindow([Out] out IntPtr phwnd);
    void ContextSensitiveHelp([MarshalAs(UnmanagedType.Bool)] bool fEnterMode);
}

// Message struct expected by IPreviewHandler::TranslateAccelerator.
[StructLayout(LayoutKind.Sequential)]
public struct MSG
{
    public IntPtr hwnd;
    public uint message;
    public IntPtr wParam, lParam;
    public uint time;
    /// <summary>
    /// The point is split into two ints, which keeps the same sequential layout as an embedded
    /// POINT.
    /// </summary>
    public int ptX, ptY;
}

[ComImport, Guid("8895b1c6-b41f-4c1c-a562-0d564250836f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPreviewHandler
{
    void SetWindow(IntPtr hwnd, [In] ref RECT prc);
    void SetRect([In] ref RECT prc);
    void DoPreview();
    void Unload();
    void SetFocus();
    void QueryFocus([Out] out IntPtr phwnd);
    /// <summary>
    /// With PreserveSig the HRESULT is returned as an int instead of being turned into an
    /// exception, so non-error codes reach the caller unchanged.
    /// </summary>
    [PreserveSig] int TranslateAccelerator([In] ref MSG pmsg);
}
