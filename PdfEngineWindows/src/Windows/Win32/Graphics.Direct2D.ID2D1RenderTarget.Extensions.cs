/*
 * Gives any reference typed as ID2D1RenderTarget overloads that take references for creating
 * bitmaps and gradient stops, drawing and filling shapes, drawing text, setting and getting the
 * transform, pushing a clip and checking property support. Each method pins its by-reference
 * struct or span arguments with fixed, calls the interface method of the same name that takes
 * pointers, and releases the pins when that call returns. Interface arguments and values such as
 * strokeWidth, options and modes pass through unchanged.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Because extensions are chosen by static type, these serve references typed as
    /// ID2D1RenderTarget, such as the targets the factory's WIC and DXGI methods return.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1RenderTarget_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.CreateBitmap(Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U, void*, uint, Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1Bitmap)" />
        internal unsafe static void CreateBitmap(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, global::Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U size, void* srcData, uint pitch, in global::Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES bitmapProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1Bitmap bitmap)
        {
            // Only the properties struct is pinned. srcData is already a pointer and, with pitch,
            // is handed over as given, so the buffer it points to must remain valid for the call.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES* pBitmapProperties = &bitmapProperties)
                @this.CreateBitmap(size, srcData, pitch, pBitmapProperties, out bitmap);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.CreateGradientStopCollection(Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP*, uint, Windows.Win32.Graphics.Direct2D.D2D1_GAMMA, Windows.Win32.Graphics.Direct2D.D2D1_EXTEND_MODE, out Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection)" />
        internal unsafe static void CreateGradientStopCollection(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP> gradientStops, Windows.Win32.Graphics.Direct2D.D2D1_GAMMA colorInterpolationGamma, Windows.Win32.Graphics.Direct2D.D2D1_EXTEND_MODE extendMode, out global::Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection gradientStopCollection)
        {
            // The stop count comes from the span length. Two stops give count 2, and an empty span
            // gives a null pointer with count 0.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP* _gradientStops = &gradientStops.GetPinnableReference())
                @this.CreateGradientStopCollection(_gradientStops, (uint)gradientStops.Length, colorInterpolationGamma, extendMode, out gradientStopCollection);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.DrawRectangle(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The rectangle is pinned for this call only. The brush and stroke style are interface
            // references and need no pinning.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRect = &rect)
                @this.DrawRectangle(pRect, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.FillRectangle(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // The fill variant pins the same rectangle and passes just the brush.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRect = &rect)
                @this.FillRectangle(pRect, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.DrawRoundedRectangle(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawRoundedRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The rounded rectangle is pinned while it is stroked with the given width and style.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRect = &roundedRect)
                @this.DrawRoundedRectangle(pRoundedRect, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.FillRoundedRectangle(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillRoundedRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // The rounded rectangle is pinned while it is filled with the brush.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRect = &roundedRect)
                @this.FillRoundedRectangle(pRoundedRect, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.DrawEllipse(Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawEllipse(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE ellipse, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The ellipse's address is fixed only for the outline call.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE* pEllipse = &ellipse)
                @this.DrawEllipse(pEllipse, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.FillEllipse(Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillEllipse(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE ellipse, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // The ellipse's address is fixed only for the fill call.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE* pEllipse = &ellipse)
                @this.FillEllipse(pEllipse, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.DrawText(Windows.Win32.Foundation.PCWSTR, uint, Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat, Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, Windows.Win32.Graphics.Direct2D.D2D1_DRAW_TEXT_OPTIONS, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE)" />
        internal unsafe static void DrawText(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, string @string, uint stringLength, Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat? textFormat, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F layoutRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush? defaultFillBrush, Windows.Win32.Graphics.Direct2D.D2D1_DRAW_TEXT_OPTIONS options, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode)
        {
            // The layout rectangle and the string are both pinned until DrawText returns. The
            // count is the caller's stringLength, not derived from the string, so it must be at
            // most @string.Length. A null string pins to a null pointer.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pLayoutRect = &layoutRect)
            fixed (char* pString = @string)
                @this.DrawText(pString, stringLength, textFormat, pLayoutRect, defaultFillBrush, options, measuringMode);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.SetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void SetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The pinned matrix is passed by address to SetTransform and released afterward.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.SetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.GetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void GetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The out matrix is pinned so the native call can write the current transform into it.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.GetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.PushAxisAlignedClip(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.D2D1_ANTIALIAS_MODE)" />
        internal unsafe static void PushAxisAlignedClip(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F clipRect, Windows.Win32.Graphics.Direct2D.D2D1_ANTIALIAS_MODE antialiasMode)
        {
            // Only the clip rectangle needs pinning; the antialias mode is passed by value.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pClipRect = &clipRect)
                @this.PushAxisAlignedClip(pClipRect, antialiasMode);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget.IsSupported(Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*)" />
        internal unsafe static Windows.Win32.Foundation.BOOL IsSupported(this Windows.Win32.Graphics.Direct2D.ID2D1RenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties)
        {
            // The BOOL is returned from inside fixed, and the pin is released as the method exits.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                return @this.IsSupported(pRenderTargetProperties);
        }
    }
}
