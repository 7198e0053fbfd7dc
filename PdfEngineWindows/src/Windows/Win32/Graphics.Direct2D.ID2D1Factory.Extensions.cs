/*
 * Lets callers create Direct2D geometries, stroke styles and render targets by passing structs by
 * readonly reference, spans or arrays instead of raw pointers. Each method pins its by-reference
 * arguments with fixed and passes those addresses to the ID2D1Factory method of the same name that
 * takes pointers. The created COM object comes back through an out parameter. The pins last only
 * for that single call, so the pointers are valid only while it runs. CreateGeometryGroup pins
 * nothing: it forwards the array and takes the count from its length, sending 0 when the array is
 * null.
 */
namespace Windows.Win32
{
    /// <summary>
    /// These are extension methods, so they are used only when the arguments do not fit an instance
    /// method. Inside each body the arguments are pointers, so the inner call binds to the
    /// interface's own pointer overload and does not call back into the extension.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1Factory_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateRectangleGeometry(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, out Windows.Win32.Graphics.Direct2D.ID2D1RectangleGeometry)" />
        internal unsafe static void CreateRectangleGeometry(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rectangle, out global::Windows.Win32.Graphics.Direct2D.ID2D1RectangleGeometry rectangleGeometry)
        {
            // Pinning the in parameter gives the rectangle a fixed address while
            // CreateRectangleGeometry reads it. The pointer is valid only until this statement
            // ends.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRectangle = &rectangle)
                @this.CreateRectangleGeometry(pRectangle, out rectangleGeometry);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateRoundedRectangleGeometry(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*, out Windows.Win32.Graphics.Direct2D.ID2D1RoundedRectangleGeometry)" />
        internal unsafe static void CreateRoundedRectangleGeometry(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRectangle, out global::Windows.Win32.Graphics.Direct2D.ID2D1RoundedRectangleGeometry roundedRectangleGeometry)
        {
            // The rounded rectangle is pinned for this one call only. The geometry the factory
            // builds from it arrives through roundedRectangleGeometry.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRectangle = &roundedRectangle)
                @this.CreateRoundedRectangleGeometry(pRoundedRectangle, out roundedRectangleGeometry);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateEllipseGeometry(Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE*, out Windows.Win32.Graphics.Direct2D.ID2D1EllipseGeometry)" />
        internal unsafe static void CreateEllipseGeometry(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE ellipse, out global::Windows.Win32.Graphics.Direct2D.ID2D1EllipseGeometry ellipseGeometry)
        {
            // The ellipse is pinned for the single call. This method adds no checks of its own, so
            // ellipseGeometry holds whatever the pointer overload assigns.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE* pEllipse = &ellipse)
                @this.CreateEllipseGeometry(pEllipse, out ellipseGeometry);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateGeometryGroup(Windows.Win32.Graphics.Direct2D.Common.D2D1_FILL_MODE, Windows.Win32.Graphics.Direct2D.ID2D1Geometry[], uint, out Windows.Win32.Graphics.Direct2D.ID2D1GeometryGroup)" />
        internal static void CreateGeometryGroup(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, Windows.Win32.Graphics.Direct2D.Common.D2D1_FILL_MODE fillMode, global::Windows.Win32.Graphics.Direct2D.ID2D1Geometry[] geometries, out global::Windows.Win32.Graphics.Direct2D.ID2D1GeometryGroup geometryGroup)
            => @this.CreateGeometryGroup(fillMode, geometries, (uint)(geometries?.Length ?? 0), out geometryGroup);

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateTransformedGeometry(Windows.Win32.Graphics.Direct2D.ID2D1Geometry, Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*, out Windows.Win32.Graphics.Direct2D.ID2D1TransformedGeometry)" />
        internal unsafe static void CreateTransformedGeometry(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, Windows.Win32.Graphics.Direct2D.ID2D1Geometry sourceGeometry, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform, out global::Windows.Win32.Graphics.Direct2D.ID2D1TransformedGeometry transformedGeometry)
        {
            // Only the matrix is pinned. sourceGeometry is already an interface reference and
            // passes through unchanged.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.CreateTransformedGeometry(sourceGeometry, pTransform, out transformedGeometry);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateStrokeStyle(Windows.Win32.Graphics.Direct2D.D2D1_STROKE_STYLE_PROPERTIES*, float*, uint, out Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void CreateStrokeStyle(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_STROKE_STYLE_PROPERTIES strokeStyleProperties, global::System.ReadOnlySpan<float> dashes, out global::Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The two pins are nested so both addresses stay valid for the same call. An empty
            // dashes span pins to a null pointer and sends count 0. A span holding {2, 1} sends a
            // pointer to its first float and count 2.
            fixed (float* _dashes = &dashes.GetPinnableReference())
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_STROKE_STYLE_PROPERTIES* pStrokeStyleProperties = &strokeStyleProperties)
                @this.CreateStrokeStyle(pStrokeStyleProperties, _dashes, (uint)dashes.Length, out strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateWicBitmapRenderTarget(Windows.Win32.Graphics.Imaging.IWICBitmap, Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget)" />
        internal unsafe static void CreateWicBitmapRenderTarget(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, Windows.Win32.Graphics.Imaging.IWICBitmap target, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget renderTarget)
        {
            // The WIC bitmap is an interface reference and passes straight through. Only the
            // properties struct needs a fixed address.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                @this.CreateWicBitmapRenderTarget(target, pRenderTargetProperties, out renderTarget);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateHwndRenderTarget(Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*, Windows.Win32.Graphics.Direct2D.D2D1_HWND_RENDER_TARGET_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget)" />
        internal unsafe static void CreateHwndRenderTarget(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties, in global::Windows.Win32.Graphics.Direct2D.D2D1_HWND_RENDER_TARGET_PROPERTIES hwndRenderTargetProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget hwndRenderTarget)
        {
            // The hwnd properties are pinned first and the general properties second, but the call
            // takes them in the reverse order. The pin order does not matter because both pointers
            // stay fixed until the call returns; only the argument order must match the pointer
            // overload.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_HWND_RENDER_TARGET_PROPERTIES* pHwndRenderTargetProperties = &hwndRenderTargetProperties)
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                @this.CreateHwndRenderTarget(pRenderTargetProperties, pHwndRenderTargetProperties, out hwndRenderTarget);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateDxgiSurfaceRenderTarget(Windows.Win32.Graphics.Dxgi.IDXGISurface, Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget)" />
        internal unsafe static void CreateDxgiSurfaceRenderTarget(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, Windows.Win32.Graphics.Dxgi.IDXGISurface dxgiSurface, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget renderTarget)
        {
            // The DXGI surface passes through as an interface, and only the properties are pinned.
            // The result is typed as the base ID2D1RenderTarget.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                @this.CreateDxgiSurfaceRenderTarget(dxgiSurface, pRenderTargetProperties, out renderTarget);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1Factory.CreateDCRenderTarget(Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1DCRenderTarget)" />
        internal unsafe static void CreateDCRenderTarget(this Windows.Win32.Graphics.Direct2D.ID2D1Factory @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1DCRenderTarget dcRenderTarget)
        {
            // The properties struct is the only input to pin; there is no target object argument
            // here.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                @this.CreateDCRenderTarget(pRenderTargetProperties, out dcRenderTarget);
        }
    }
}
