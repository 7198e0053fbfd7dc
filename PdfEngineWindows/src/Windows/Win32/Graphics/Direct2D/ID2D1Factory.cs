#pragma warning disable

using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.DirectWrite;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.Graphics.Imaging;

namespace Windows.Win32.Graphics.Direct2D;

/// <summary>
/// Creates every Direct2D resource; resources from one factory cannot be used with targets from
/// another. The Create methods have no PreserveSig, so a failing HRESULT is raised as an exception.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("06152247-6F50-465A-9245-118BFD3B6007")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Factory
{
    void ReloadSystemMetrics();

    [PreserveSig]
    void GetDesktopDpi(out float dpiX, out float dpiY);

    unsafe void CreateRectangleGeometry(D2D_RECT_F* rectangle, out ID2D1RectangleGeometry rectangleGeometry);

    unsafe void CreateRoundedRectangleGeometry(D2D1_ROUNDED_RECT* roundedRectangle, out ID2D1RoundedRectangleGeometry roundedRectangleGeometry);

    unsafe void CreateEllipseGeometry(D2D1_ELLIPSE* ellipse, out ID2D1EllipseGeometry ellipseGeometry);

    /// <summary>
    /// SizeParamIndex = 2 takes the array length from geometriesCount; the group holds references
    /// to the geometries, not copies.
    /// </summary>
    void CreateGeometryGroup(D2D1_FILL_MODE fillMode, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID2D1Geometry[] geometries, uint geometriesCount, out ID2D1GeometryGroup geometryGroup);

    unsafe void CreateTransformedGeometry(ID2D1Geometry sourceGeometry, D2D_MATRIX_3X2_F* transform, out ID2D1TransformedGeometry transformedGeometry);

    void CreatePathGeometry(out ID2D1PathGeometry pathGeometry);

    /// <summary>
    /// Dash lengths are in multiples of the stroke width; dashes may be null only with a non-custom
    /// dash style.
    /// </summary>
    unsafe void CreateStrokeStyle(D2D1_STROKE_STYLE_PROPERTIES* strokeStyleProperties, [Optional] float* dashes, uint dashesCount, out ID2D1StrokeStyle strokeStyle);

    unsafe void CreateDrawingStateBlock([Optional] D2D1_DRAWING_STATE_DESCRIPTION* drawingStateDescription, IDWriteRenderingParams textRenderingParams, out ID2D1DrawingStateBlock drawingStateBlock);

    unsafe void CreateWicBitmapRenderTarget(IWICBitmap target, D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties, out ID2D1RenderTarget renderTarget);

    unsafe void CreateHwndRenderTarget(D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties, D2D1_HWND_RENDER_TARGET_PROPERTIES* hwndRenderTargetProperties, out ID2D1HwndRenderTarget hwndRenderTarget);

    unsafe void CreateDxgiSurfaceRenderTarget(IDXGISurface dxgiSurface, D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties, out ID2D1RenderTarget renderTarget);

    unsafe void CreateDCRenderTarget(D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties, out ID2D1DCRenderTarget dcRenderTarget);
}
