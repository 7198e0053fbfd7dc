#pragma warning disable

using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.DirectWrite;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Graphics.Imaging;

namespace Windows.Win32.Graphics.Direct2D;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD90694-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1RenderTarget : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    /// <summary>
    /// EndDraw keeps its HRESULT because the caller decides when to raise it:
    /// D2DERR_RECREATE_TARGET there means the target must be rebuilt, not that drawing was wrong.
    /// Methods that return nothing keep PreserveSig; their errors surface at EndDraw.
    /// </summary>
    unsafe void CreateBitmap(D2D_SIZE_U size, [Optional] void* srcData, uint pitch, D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    unsafe void CreateBitmapFromWicBitmap(IWICBitmapSource wicBitmapSource, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    unsafe void CreateSharedBitmap(Guid* riid, void* data, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    unsafe void CreateBitmapBrush(ID2D1Bitmap bitmap, [Optional] D2D1_BITMAP_BRUSH_PROPERTIES* bitmapBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1BitmapBrush bitmapBrush);

    unsafe void CreateSolidColorBrush(D2D1_COLOR_F* color, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1SolidColorBrush solidColorBrush);

    unsafe void CreateGradientStopCollection(D2D1_GRADIENT_STOP* gradientStops, uint gradientStopsCount, D2D1_GAMMA colorInterpolationGamma, D2D1_EXTEND_MODE extendMode, out ID2D1GradientStopCollection gradientStopCollection);

    unsafe void CreateLinearGradientBrush(D2D1_LINEAR_GRADIENT_BRUSH_PROPERTIES* linearGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1LinearGradientBrush linearGradientBrush);

    unsafe void CreateRadialGradientBrush(D2D1_RADIAL_GRADIENT_BRUSH_PROPERTIES* radialGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1RadialGradientBrush radialGradientBrush);

    unsafe void CreateCompatibleRenderTarget([Optional] D2D_SIZE_F* desiredSize, [Optional] D2D_SIZE_U* desiredPixelSize, [Optional] D2D1_PIXEL_FORMAT* desiredFormat, D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS options, out ID2D1BitmapRenderTarget bitmapRenderTarget);

    unsafe void CreateLayer([Optional] D2D_SIZE_F* size, out ID2D1Layer layer);

    void CreateMesh(out ID2D1Mesh mesh);

    [PreserveSig]
    void DrawLine(D2D_POINT_2F point0, D2D_POINT_2F point1, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    unsafe void DrawRectangle(D2D_RECT_F* rect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    unsafe void FillRectangle(D2D_RECT_F* rect, ID2D1Brush brush);

    [PreserveSig]
    unsafe void DrawRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    unsafe void FillRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush);

    [PreserveSig]
    unsafe void DrawEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    unsafe void FillEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush);

    [PreserveSig]
    void DrawGeometry(ID2D1Geometry geometry, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    void FillGeometry(ID2D1Geometry geometry, ID2D1Brush brush, ID2D1Brush opacityBrush);

    [PreserveSig]
    void FillMesh(ID2D1Mesh mesh, ID2D1Brush brush);

    [PreserveSig]
    unsafe void FillOpacityMask(ID2D1Bitmap opacityMask, ID2D1Brush brush, D2D1_OPACITY_MASK_CONTENT content, [Optional] D2D_RECT_F* destinationRectangle, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    unsafe void DrawBitmap(ID2D1Bitmap bitmap, [Optional] D2D_RECT_F* destinationRectangle, float opacity, D2D1_BITMAP_INTERPOLATION_MODE interpolationMode, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    unsafe void DrawText(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, D2D_RECT_F* layoutRect, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    void DrawTextLayout(D2D_POINT_2F origin, IDWriteTextLayout textLayout, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options);

    [PreserveSig]
    void DrawGlyphRun(D2D_POINT_2F baselineOrigin, in DWRITE_GLYPH_RUN glyphRun, ID2D1Brush foregroundBrush, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    void SetAntialiasMode(D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    D2D1_ANTIALIAS_MODE GetAntialiasMode();

    [PreserveSig]
    void SetTextAntialiasMode(D2D1_TEXT_ANTIALIAS_MODE textAntialiasMode);

    [PreserveSig]
    D2D1_TEXT_ANTIALIAS_MODE GetTextAntialiasMode();

    [PreserveSig]
    void SetTextRenderingParams(IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    void GetTextRenderingParams(out IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    void SetTags(ulong tag1, ulong tag2);

    [PreserveSig]
    unsafe void GetTags([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    void PushLayer(in D2D1_LAYER_PARAMETERS layerParameters, ID2D1Layer layer);

    [PreserveSig]
    void PopLayer();

    unsafe void Flush([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    void SaveDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    void RestoreDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    unsafe void PushAxisAlignedClip(D2D_RECT_F* clipRect, D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    void PopAxisAlignedClip();

    [PreserveSig]
    unsafe void Clear([Optional] D2D1_COLOR_F* clearColor);

    [PreserveSig]
    void BeginDraw();

    [PreserveSig]
    unsafe HRESULT EndDraw([Optional] ulong* tag1, [Optional] ulong* tag2);

    /// <summary>
    /// Natively this returns the struct by value. A C++ member function returns any struct through
    /// a hidden pointer after this, which the runtime does not do for COM methods, so the hidden
    /// pointer is declared as the out parameter.
    /// </summary>
    [PreserveSig]
    void GetPixelFormat(out D2D1_PIXEL_FORMAT __retVal);

    [PreserveSig]
    void SetDpi(float dpiX, float dpiY);

    [PreserveSig]
    void GetDpi(out float dpiX, out float dpiY);

    [PreserveSig]
    void GetSize(out D2D_SIZE_F __retVal);

    [PreserveSig]
    void GetPixelSize(out D2D_SIZE_U __retVal);

    [PreserveSig]
    uint GetMaximumBitmapSize();

    [PreserveSig]
    unsafe BOOL IsSupported(D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD90698-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1HwndRenderTarget : ID2D1Resource, ID2D1RenderTarget
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void CreateBitmap(D2D_SIZE_U size, [Optional] void* srcData, uint pitch, D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateBitmapFromWicBitmap(IWICBitmapSource wicBitmapSource, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateSharedBitmap(Guid* riid, void* data, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateBitmapBrush(ID2D1Bitmap bitmap, [Optional] D2D1_BITMAP_BRUSH_PROPERTIES* bitmapBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1BitmapBrush bitmapBrush);

    new unsafe void CreateSolidColorBrush(D2D1_COLOR_F* color, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1SolidColorBrush solidColorBrush);

    new unsafe void CreateGradientStopCollection(D2D1_GRADIENT_STOP* gradientStops, uint gradientStopsCount, D2D1_GAMMA colorInterpolationGamma, D2D1_EXTEND_MODE extendMode, out ID2D1GradientStopCollection gradientStopCollection);

    new unsafe void CreateLinearGradientBrush(D2D1_LINEAR_GRADIENT_BRUSH_PROPERTIES* linearGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1LinearGradientBrush linearGradientBrush);

    new unsafe void CreateRadialGradientBrush(D2D1_RADIAL_GRADIENT_BRUSH_PROPERTIES* radialGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1RadialGradientBrush radialGradientBrush);

    new unsafe void CreateCompatibleRenderTarget([Optional] D2D_SIZE_F* desiredSize, [Optional] D2D_SIZE_U* desiredPixelSize, [Optional] D2D1_PIXEL_FORMAT* desiredFormat, D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS options, out ID2D1BitmapRenderTarget bitmapRenderTarget);

    new unsafe void CreateLayer([Optional] D2D_SIZE_F* size, out ID2D1Layer layer);

    new void CreateMesh(out ID2D1Mesh mesh);

    [PreserveSig]
    new void DrawLine(D2D_POINT_2F point0, D2D_POINT_2F point1, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void DrawRectangle(D2D_RECT_F* rect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillRectangle(D2D_RECT_F* rect, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void DrawRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void DrawEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush);

    [PreserveSig]
    new void DrawGeometry(ID2D1Geometry geometry, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new void FillGeometry(ID2D1Geometry geometry, ID2D1Brush brush, ID2D1Brush opacityBrush);

    [PreserveSig]
    new void FillMesh(ID2D1Mesh mesh, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void FillOpacityMask(ID2D1Bitmap opacityMask, ID2D1Brush brush, D2D1_OPACITY_MASK_CONTENT content, [Optional] D2D_RECT_F* destinationRectangle, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    new unsafe void DrawBitmap(ID2D1Bitmap bitmap, [Optional] D2D_RECT_F* destinationRectangle, float opacity, D2D1_BITMAP_INTERPOLATION_MODE interpolationMode, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    new unsafe void DrawText(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, D2D_RECT_F* layoutRect, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    new void DrawTextLayout(D2D_POINT_2F origin, IDWriteTextLayout textLayout, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options);

    [PreserveSig]
    new void DrawGlyphRun(D2D_POINT_2F baselineOrigin, in DWRITE_GLYPH_RUN glyphRun, ID2D1Brush foregroundBrush, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    new unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new void SetAntialiasMode(D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    new D2D1_ANTIALIAS_MODE GetAntialiasMode();

    [PreserveSig]
    new void SetTextAntialiasMode(D2D1_TEXT_ANTIALIAS_MODE textAntialiasMode);

    [PreserveSig]
    new D2D1_TEXT_ANTIALIAS_MODE GetTextAntialiasMode();

    [PreserveSig]
    new void SetTextRenderingParams(IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    new void GetTextRenderingParams(out IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    new void SetTags(ulong tag1, ulong tag2);

    [PreserveSig]
    new unsafe void GetTags([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void PushLayer(in D2D1_LAYER_PARAMETERS layerParameters, ID2D1Layer layer);

    [PreserveSig]
    new void PopLayer();

    new unsafe void Flush([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void SaveDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    new void RestoreDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    new unsafe void PushAxisAlignedClip(D2D_RECT_F* clipRect, D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    new void PopAxisAlignedClip();

    [PreserveSig]
    new unsafe void Clear([Optional] D2D1_COLOR_F* clearColor);

    [PreserveSig]
    new void BeginDraw();

    [PreserveSig]
    new unsafe HRESULT EndDraw([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void GetPixelFormat(out D2D1_PIXEL_FORMAT __retVal);

    [PreserveSig]
    new void SetDpi(float dpiX, float dpiY);

    [PreserveSig]
    new void GetDpi(out float dpiX, out float dpiY);

    [PreserveSig]
    new void GetSize(out D2D_SIZE_F __retVal);

    [PreserveSig]
    new void GetPixelSize(out D2D_SIZE_U __retVal);

    [PreserveSig]
    new uint GetMaximumBitmapSize();

    [PreserveSig]
    new unsafe BOOL IsSupported(D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties);

    [PreserveSig]
    D2D1_WINDOW_STATE CheckWindowState();

    /// <summary>
    /// Resizing keeps the content only when the target was created with retained contents;
    /// otherwise the next frame has to be drawn whole.
    /// </summary>
    unsafe void Resize(D2D_SIZE_U* pixelSize);

    [PreserveSig]
    HWND GetHwnd();
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("1C51BC64-DE61-46FD-9899-63A5D8F03950")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1DCRenderTarget : ID2D1Resource, ID2D1RenderTarget
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void CreateBitmap(D2D_SIZE_U size, [Optional] void* srcData, uint pitch, D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateBitmapFromWicBitmap(IWICBitmapSource wicBitmapSource, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateSharedBitmap(Guid* riid, void* data, [Optional] D2D1_BITMAP_PROPERTIES* bitmapProperties, out ID2D1Bitmap bitmap);

    new unsafe void CreateBitmapBrush(ID2D1Bitmap bitmap, [Optional] D2D1_BITMAP_BRUSH_PROPERTIES* bitmapBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1BitmapBrush bitmapBrush);

    new unsafe void CreateSolidColorBrush(D2D1_COLOR_F* color, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, out ID2D1SolidColorBrush solidColorBrush);

    new unsafe void CreateGradientStopCollection(D2D1_GRADIENT_STOP* gradientStops, uint gradientStopsCount, D2D1_GAMMA colorInterpolationGamma, D2D1_EXTEND_MODE extendMode, out ID2D1GradientStopCollection gradientStopCollection);

    new unsafe void CreateLinearGradientBrush(D2D1_LINEAR_GRADIENT_BRUSH_PROPERTIES* linearGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1LinearGradientBrush linearGradientBrush);

    new unsafe void CreateRadialGradientBrush(D2D1_RADIAL_GRADIENT_BRUSH_PROPERTIES* radialGradientBrushProperties, [Optional] D2D1_BRUSH_PROPERTIES* brushProperties, ID2D1GradientStopCollection gradientStopCollection, out ID2D1RadialGradientBrush radialGradientBrush);

    new unsafe void CreateCompatibleRenderTarget([Optional] D2D_SIZE_F* desiredSize, [Optional] D2D_SIZE_U* desiredPixelSize, [Optional] D2D1_PIXEL_FORMAT* desiredFormat, D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS options, out ID2D1BitmapRenderTarget bitmapRenderTarget);

    new unsafe void CreateLayer([Optional] D2D_SIZE_F* size, out ID2D1Layer layer);

    new void CreateMesh(out ID2D1Mesh mesh);

    [PreserveSig]
    new void DrawLine(D2D_POINT_2F point0, D2D_POINT_2F point1, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void DrawRectangle(D2D_RECT_F* rect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillRectangle(D2D_RECT_F* rect, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void DrawRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillRoundedRectangle(D2D1_ROUNDED_RECT* roundedRect, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void DrawEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new unsafe void FillEllipse(D2D1_ELLIPSE* ellipse, ID2D1Brush brush);

    [PreserveSig]
    new void DrawGeometry(ID2D1Geometry geometry, ID2D1Brush brush, float strokeWidth, ID2D1StrokeStyle strokeStyle);

    [PreserveSig]
    new void FillGeometry(ID2D1Geometry geometry, ID2D1Brush brush, ID2D1Brush opacityBrush);

    [PreserveSig]
    new void FillMesh(ID2D1Mesh mesh, ID2D1Brush brush);

    [PreserveSig]
    new unsafe void FillOpacityMask(ID2D1Bitmap opacityMask, ID2D1Brush brush, D2D1_OPACITY_MASK_CONTENT content, [Optional] D2D_RECT_F* destinationRectangle, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    new unsafe void DrawBitmap(ID2D1Bitmap bitmap, [Optional] D2D_RECT_F* destinationRectangle, float opacity, D2D1_BITMAP_INTERPOLATION_MODE interpolationMode, [Optional] D2D_RECT_F* sourceRectangle);

    [PreserveSig]
    new unsafe void DrawText(PCWSTR @string, uint stringLength, IDWriteTextFormat textFormat, D2D_RECT_F* layoutRect, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    new void DrawTextLayout(D2D_POINT_2F origin, IDWriteTextLayout textLayout, ID2D1Brush defaultFillBrush, D2D1_DRAW_TEXT_OPTIONS options);

    [PreserveSig]
    new void DrawGlyphRun(D2D_POINT_2F baselineOrigin, in DWRITE_GLYPH_RUN glyphRun, ID2D1Brush foregroundBrush, DWRITE_MEASURING_MODE measuringMode);

    [PreserveSig]
    new unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new void SetAntialiasMode(D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    new D2D1_ANTIALIAS_MODE GetAntialiasMode();

    [PreserveSig]
    new void SetTextAntialiasMode(D2D1_TEXT_ANTIALIAS_MODE textAntialiasMode);

    [PreserveSig]
    new D2D1_TEXT_ANTIALIAS_MODE GetTextAntialiasMode();

    [PreserveSig]
    new void SetTextRenderingParams(IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    new void GetTextRenderingParams(out IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    new void SetTags(ulong tag1, ulong tag2);

    [PreserveSig]
    new unsafe void GetTags([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void PushLayer(in D2D1_LAYER_PARAMETERS layerParameters, ID2D1Layer layer);

    [PreserveSig]
    new void PopLayer();

    new unsafe void Flush([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void SaveDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    new void RestoreDrawingState(ID2D1DrawingStateBlock drawingStateBlock);

    [PreserveSig]
    new unsafe void PushAxisAlignedClip(D2D_RECT_F* clipRect, D2D1_ANTIALIAS_MODE antialiasMode);

    [PreserveSig]
    new void PopAxisAlignedClip();

    [PreserveSig]
    new unsafe void Clear([Optional] D2D1_COLOR_F* clearColor);

    [PreserveSig]
    new void BeginDraw();

    [PreserveSig]
    new unsafe HRESULT EndDraw([Optional] ulong* tag1, [Optional] ulong* tag2);

    [PreserveSig]
    new void GetPixelFormat(out D2D1_PIXEL_FORMAT __retVal);

    [PreserveSig]
    new void SetDpi(float dpiX, float dpiY);

    [PreserveSig]
    new void GetDpi(out float dpiX, out float dpiY);

    [PreserveSig]
    new void GetSize(out D2D_SIZE_F __retVal);

    [PreserveSig]
    new void GetPixelSize(out D2D_SIZE_U __retVal);

    [PreserveSig]
    new uint GetMaximumBitmapSize();

    [PreserveSig]
    new unsafe BOOL IsSupported(D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties);

    /// <summary>
    /// Must be called before BeginDraw, and again whenever the device context or the sub-rectangle
    /// changes.
    /// </summary>
    unsafe void BindDC(HDC hDC, RECT* pSubRect);
}
