using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.DirectWrite;
using Windows.Win32.Graphics.Imaging;

namespace Windows.Win32.Graphics.Direct2D;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("A2296057-EA42-4099-983B-539FB6505426")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Bitmap : ID2D1Resource, ID2D1Image
{
    [PreserveSig]
    void GetFactory(
        out ID2D1Factory factory);
    [PreserveSig]
    D2D_SIZE_F GetSize();
    [PreserveSig]
    D2D_SIZE_U GetPixelSize();
    [PreserveSig]
    D2D1_PIXEL_FORMAT GetPixelFormat();
    [PreserveSig]
    void GetDpi(
        out float dpiX,
        out float dpiY);
    unsafe void CopyFromBitmap(
        [Optional]D2D_POINT_2U* destPoint,
        ID2D1Bitmap bitmap,
        [Optional]D2D_RECT_U* srcRect);
    unsafe void CopyFromRenderTarget(
        [Optional]D2D_POINT_2U* destPoint,
        ID2D1RenderTarget renderTarget,
        [Optional]D2D_RECT_U* srcRect);
    unsafe void CopyFromMemory(
        [Optional]D2D_RECT_U* dstRect,
        void* srcData,
        uint pitch);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906AA-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1BitmapBrush : ID2D1Resource, ID2D1Brush
{
    [PreserveSig]
    new void GetFactory(
        out ID2D1Factory factory);
    [PreserveSig]
    void SetOpacity(
        float opacity);
    [PreserveSig]
    unsafe void SetTransform(
        D2D_MATRIX_3X2_F* transform);
    [PreserveSig]
    float GetOpacity();
    [PreserveSig]
    unsafe void GetTransform(
        D2D_MATRIX_3X2_F* transform);
    [PreserveSig]
    void SetExtendModeX(
        D2D1_EXTEND_MODE extendModeX);
    [PreserveSig]
    void SetExtendModeY(
        D2D1_EXTEND_MODE extendModeY);
    [PreserveSig]
    void SetInterpolationMode(
        D2D1_BITMAP_INTERPOLATION_MODE interpolationMode);
    [PreserveSig]
    void SetBitmap(
        ID2D1Bitmap bitmap);
    [PreserveSig]
    D2D1_EXTEND_MODE GetExtendModeX();
    [PreserveSig]
    D2D1_EXTEND_MODE GetExtendModeY();
    [PreserveSig]
    D2D1_BITMAP_INTERPOLATION_MODE GetInterpolationMode();
    [PreserveSig]
    void GetBitmap(
        out ID2D1Bitmap bitmap);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD90695-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1BitmapRenderTarget : ID2D1Resource, ID2D1RenderTarget
{
    [PreserveSig]
    new void GetFactory(
        out ID2D1Factory factory);
    unsafe void CreateBitmap(
        D2D_SIZE_U size,
        [Optional]void* srcData,
        uint pitch,
        D2D1_BITMAP_PROPERTIES* bitmapProperties,
        out ID2D1Bitmap bitmap);
    unsafe void CreateBitmapFromWicBitmap(
        IWICBitmapSource wicBitmapSource,
        [Optional]D2D1_BITMAP_PROPERTIES* bitmapProperties,
        out ID2D1Bitmap bitmap);
    unsafe void CreateSharedBitmap(
        Guid* riid,
        void* data,
        [Optional]D2D1_BITMAP_PROPERTIES* bitmapProperties,
        out ID2D1Bitmap bitmap);
    unsafe void CreateBitmapBrush(
        ID2D1Bitmap bitmap,
        [Optional]D2D1_BITMAP_BRUSH_PROPERTIES* bitmapBrushProperties,
        [Optional]D2D1_BRUSH_PROPERTIES* brushProperties,
        out ID2D1BitmapBrush bitmapBrush);
    unsafe void CreateSolidColorBrush(
        D2D1_COLOR_F* color,
        [Optional]D2D1_BRUSH_PROPERTIES* brushProperties,
        out ID2D1SolidColorBrush solidColorBrush);
    unsafe void CreateGradientStopCollection(
        D2D1_GRADIENT_STOP* gradientStops,
        uint gradientStopsCount,
        D2D1_GAMMA colorInterpolationGamma,
        D2D1_EXTEND_MODE extendMode,
        out ID2D1GradientStopCollection gradientStopCollection);
    unsafe void CreateLinearGradientBrush(
        D2D1_LINEAR_GRADIENT_BRUSH_PROPERTIES* linearGradientBrushProperties,
        [Optional]D2D1_BRUSH_PROPERTIES* brushProperties,
        ID2D1GradientStopCollection gradientStopCollection,
        out ID2D1LinearGradientBrush linearGradientBrush);
    unsafe void CreateRadialGradientBrush(
        D2D1_RADIAL_GRADIENT_BRUSH_PROPERTIES* radialGradientBrushProperties,
        [Optional]D2D1_BRUSH_PROPERTIES* brushProperties,
        ID2D1GradientStopCollection gradientStopCollection,
        out ID2D1RadialGradientBrush radialGradientBrush);
    unsafe void CreateCompatibleRenderTarget(
        [Optional]D2D_SIZE_F* desiredSize,
        [Optional]D2D_SIZE_U* desiredPixelSize,
        [Optional]D2D1_PIXEL_FORMAT* desiredFormat,
        D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS options,
        out ID2D1BitmapRenderTarget bitmapRenderTarget);
    unsafe void CreateLayer(
        [Optional]D2D_SIZE_F* size,
        out ID2D1Layer layer);
    void CreateMesh(
        out ID2D1Mesh mesh);
    [PreserveSig]
    void DrawLine(
        D2D_POINT_2F point0,
        D2D_POINT_2F point1,
        ID2D1Brush brush,
        float strokeWidth,
        ID2D1StrokeStyle strokeStyle);
    [PreserveSig]
    unsafe void DrawRectangle(
        D2D_RECT_F* rect,
        ID2D1Brush brush,
        float strokeWidth,
        ID2D1StrokeStyle strokeStyle);
    [PreserveSig]
    unsafe void FillRectangle(
        D2D_RECT_F* rect,
        ID2D1Brush brush);
    [PreserveSig]
    unsafe void DrawRoundedRectangle(
        D2D1_ROUNDED_RECT* roundedRect,
        ID2D1Brush brush,
        float strokeWidth,
        ID2D1StrokeStyle strokeStyle);
    [PreserveSig]
    unsafe void FillRoundedRectangle(
        D2D1_ROUNDED_RECT* roundedRect,
        ID2D1Brush brush);
    [PreserveSig]
    unsafe void DrawEllipse(
        D2D1_ELLIPSE* ellipse,
        ID2D1Brush brush,
        float strokeWidth,
        ID2D1StrokeStyle strokeStyle);
    [PreserveSig]
    unsafe void FillEllipse(
        D2D1_ELLIPSE* ellipse,
        ID2D1Brush brush);
    [PreserveSig]
    void DrawGeometry(
        ID2D1Geometry geometry,
        ID2D1Brush brush,
        float strokeWidth,
        ID2D1StrokeStyle strokeStyle);
    [PreserveSig]
    void FillGeometry(
        ID2D1Geometry geometry,
        ID2D1Brush brush,
        ID2D1Brush opacityBrush);
    [PreserveSig]
    void FillMesh(
        ID2D1Mesh mesh,
        ID2D1Brush brush);
    [PreserveSig]
    unsafe void FillOpacityMask(
        ID2D1Bitmap opacityMask,
        ID2D1Brush brush,
        D2D1_OPACITY_MASK_CONTENT content,
        [Optional]D2D_RECT_F* destinationRectangle,
        [Optional]D2D_RECT_F* sourceRectangle);
    [PreserveSig]
    unsafe void DrawBitmap(
        ID2D1Bitmap bitmap,
        [Optional]D2D_RECT_F* destinationRectangle,
        float opacity,
        D2D1_BITMAP_INTERPOLATION_MODE interpolationMode,
        [Optional]D2D_RECT_F* sourceRectangle);
    [PreserveSig]
    unsafe void DrawText(
        PCWSTR @string,
        uint stringLength,
        IDWriteTextFormat textFormat,
        D2D_RECT_F* layoutRect,
        ID2D1Brush defaultFillBrush,
        D2D1_DRAW_TEXT_OPTIONS options,
        DWRITE_MEASURING_MODE measuringMode);
    [PreserveSig]
    void DrawTextLayout(
        D2D_POINT_2F origin,
        IDWriteTextLayout textLayout,
        ID2D1Brush defaultFillBrush,
        D2D1_DRAW_TEXT_OPTIONS options);
    [PreserveSig]
    void DrawGlyphRun(
        D2D_POINT_2F baselineOrigin,
        in DWRITE_GLYPH_RUN glyphRun,
        ID2D1Brush foregroundBrush,
        DWRITE_MEASURING_MODE measuringMode);
    [PreserveSig]
    unsafe void SetTransform(
        D2D_MATRIX_3X2_F* transform);
    [PreserveSig]
    unsafe void GetTransform(
        D2D_MATRIX_3X2_F* transform);
    [PreserveSig]
    void SetAntialiasMode(
        D2D1_ANTIALIAS_MODE antialiasMode);
    [PreserveSig]
    D2D1_ANTIALIAS_MODE GetAntialiasMode();
    [PreserveSig]
    void SetTextAntialiasMode(
        D2D1_TEXT_ANTIALIAS_MODE textAntialiasMode);
    [PreserveSig]
    D2D1_TEXT_ANTIALIAS_MODE GetTextAntialiasMode();
    [PreserveSig]
    void SetTextRenderingParams(
        IDWriteRenderingParams textRenderingParams);
    [PreserveSig]
    void GetTextRenderingParams(
        out IDWriteRenderingParams textRenderingParams);
    [PreserveSig]
    void SetTags(
        ulong tag1,
        ulong tag2);
    [PreserveSig]
    unsafe void GetTags(
        [Optional]ulong* tag1,
        [Optional]ulong* tag2);
    [PreserveSig]
    void PushLayer(
        in D2D1_LAYER_PARAMETERS layerParameters,
        ID2D1Layer layer);
    [PreserveSig]
    void PopLayer();
    unsafe void Flush(
        [Optional]ulong* tag1,
        [Optional]ulong* tag2);
    [PreserveSig]
    void SaveDrawingState(
        ID2D1DrawingStateBlock drawingStateBlock);
    [PreserveSig]
    void RestoreDrawingState(
        ID2D1DrawingStateBlock drawingStateBlock);
    [PreserveSig]
    unsafe void PushAxisAlignedClip(
        D2D_RECT_F* clipRect,
        D2D1_ANTIALIAS_MODE antialiasMode);
    [PreserveSig]
    void PopAxisAlignedClip();
    [PreserveSig]
    unsafe void Clear(
        [Optional]D2D1_COLOR_F* clearColor);
    [PreserveSig]
    void BeginDraw();
    [PreserveSig]
    unsafe HRESULT EndDraw(
        [Optional]ulong* tag1,
        [Optional]ulong* tag2);
    [PreserveSig]
    D2D1_PIXEL_FORMAT GetPixelFormat();
    [PreserveSig]
    void SetDpi(
        float dpiX,
        float dpiY);
    [PreserveSig]
    void GetDpi(
        out float dpiX,
        out float dpiY);
    [PreserveSig]
    D2D_SIZE_F GetSize();
    [PreserveSig]
    D2D_SIZE_U GetPixelSize();
    [PreserveSig]
    uint GetMaximumBitmapSize();
    [PreserveSig]
    unsafe BOOL IsSupported(
        D2D1_RENDER_TARGET_PROPERTIES* renderTargetProperties);
    void GetBitmap(
        out ID2D1Bitmap bitmap);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A8-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Brush : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(
        out ID2D1Factory factory);
    [PreserveSig]
    void SetOpacity(
        float opacity);
    [PreserveSig]
    unsafe void SetTransform(
        D2D_MATRIX_3X2_F* transform);
    [PreserveSig]
    float GetOpacity();
    [PreserveSig]
    unsafe void GetTransform(
        D2D_MATRIX_3X2_F* transform);
}
