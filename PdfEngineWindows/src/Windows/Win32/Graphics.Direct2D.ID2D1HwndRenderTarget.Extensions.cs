/*
 * Gives an ID2D1HwndRenderTarget overloads that take references for its resource, drawing, text,
 * transform, clip and support-check calls, plus Resize. Each method pins its struct or span
 * arguments for exactly one call to the interface method of the same name that takes pointers.
 * Apart from the BOOL that IsSupported returns, the results are only what those calls write into
 * out parameters. The set matches the ID2D1RenderTarget extensions method for method, with Resize
 * added.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Extension methods are chosen by the variable's static type, so these apply to references
    /// typed as ID2D1HwndRenderTarget.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1HwndRenderTarget_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.CreateBitmap(Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U, void*, uint, Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES*, out Windows.Win32.Graphics.Direct2D.ID2D1Bitmap)" />
        internal unsafe static void CreateBitmap(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, global::Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U size, void* srcData, uint pitch, in global::Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES bitmapProperties, out global::Windows.Win32.Graphics.Direct2D.ID2D1Bitmap bitmap)
        {
            // Only the bitmap properties are pinned. srcData is already a raw pointer and is
            // passed with pitch unchanged, so the caller must keep that memory valid until the
            // call returns.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_BITMAP_PROPERTIES* pBitmapProperties = &bitmapProperties)
                @this.CreateBitmap(size, srcData, pitch, pBitmapProperties, out bitmap);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.CreateGradientStopCollection(Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP*, uint, Windows.Win32.Graphics.Direct2D.D2D1_GAMMA, Windows.Win32.Graphics.Direct2D.D2D1_EXTEND_MODE, out Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection)" />
        internal unsafe static void CreateGradientStopCollection(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP> gradientStops, Windows.Win32.Graphics.Direct2D.D2D1_GAMMA colorInterpolationGamma, Windows.Win32.Graphics.Direct2D.D2D1_EXTEND_MODE extendMode, out global::Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection gradientStopCollection)
        {
            // The stops are pinned as one block and counted from the span, so three stops give
            // count 3. An empty span sends a null pointer with count 0.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP* _gradientStops = &gradientStops.GetPinnableReference())
                @this.CreateGradientStopCollection(_gradientStops, (uint)gradientStops.Length, colorInterpolationGamma, extendMode, out gradientStopCollection);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.DrawRectangle(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The rectangle is pinned only while DrawRectangle runs. brush and strokeStyle pass
            // through as interface references.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRect = &rect)
                @this.DrawRectangle(pRect, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.FillRectangle(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // This uses the same rectangle pin as DrawRectangle, with only a brush and no stroke
            // width or style.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRect = &rect)
                @this.FillRectangle(pRect, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.DrawRoundedRectangle(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawRoundedRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The rounded rectangle is pinned for the stroke call, and strokeWidth and strokeStyle
            // pass through untouched.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRect = &roundedRect)
                @this.DrawRoundedRectangle(pRoundedRect, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.FillRoundedRectangle(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillRoundedRectangle(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // This uses the same pin as DrawRoundedRectangle, but fills the shape with the brush
            // instead of stroking it.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRect = &roundedRect)
                @this.FillRoundedRectangle(pRoundedRect, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.DrawEllipse(Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, float, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle)" />
        internal unsafe static void DrawEllipse(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE ellipse, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush, float strokeWidth, Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle strokeStyle)
        {
            // The ellipse is pinned only for the duration of the stroke call.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE* pEllipse = &ellipse)
                @this.DrawEllipse(pEllipse, brush, strokeWidth, strokeStyle);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.FillEllipse(Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE*, Windows.Win32.Graphics.Direct2D.ID2D1Brush)" />
        internal unsafe static void FillEllipse(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE ellipse, Windows.Win32.Graphics.Direct2D.ID2D1Brush brush)
        {
            // The fill counterpart of DrawEllipse, with the same single pin.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ELLIPSE* pEllipse = &ellipse)
                @this.FillEllipse(pEllipse, brush);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.DrawText(Windows.Win32.Foundation.PCWSTR, uint, Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat, Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.ID2D1Brush, Windows.Win32.Graphics.Direct2D.D2D1_DRAW_TEXT_OPTIONS, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE)" />
        internal unsafe static void DrawText(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, string @string, uint stringLength, Windows.Win32.Graphics.DirectWrite.IDWriteTextFormat? textFormat, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F layoutRect, Windows.Win32.Graphics.Direct2D.ID2D1Brush? defaultFillBrush, Windows.Win32.Graphics.Direct2D.D2D1_DRAW_TEXT_OPTIONS options, Windows.Win32.Graphics.DirectWrite.DWRITE_MEASURING_MODE measuringMode)
        {
            // Both the layout rectangle and the string are pinned for the call. stringLength comes
            // from the caller and is not checked against the string, so it must not exceed
            // @string.Length; for "Hello", pass 5. A null string pins to a null pointer.
            // textFormat and defaultFillBrush are nullable and pass through as given.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pLayoutRect = &layoutRect)
            fixed (char* pString = @string)
                @this.DrawText(pString, stringLength, textFormat, pLayoutRect, defaultFillBrush, options, measuringMode);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.SetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void SetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The matrix is pinned so the native method can read it through the pointer during
            // this call.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.SetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.GetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void GetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // This method never assigns transform itself; its value is whatever GetTransform
            // writes through pTransform.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.GetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.PushAxisAlignedClip(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*, Windows.Win32.Graphics.Direct2D.D2D1_ANTIALIAS_MODE)" />
        internal unsafe static void PushAxisAlignedClip(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F clipRect, Windows.Win32.Graphics.Direct2D.D2D1_ANTIALIAS_MODE antialiasMode)
        {
            // The clip rectangle is pinned only for the push call, and antialiasMode passes by
            // value.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pClipRect = &clipRect)
                @this.PushAxisAlignedClip(pClipRect, antialiasMode);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.IsSupported(Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES*)" />
        internal unsafe static Windows.Win32.Foundation.BOOL IsSupported(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES renderTargetProperties)
        {
            // Returning from inside fixed releases the pin only after the native BOOL result has
            // been produced. That BOOL is returned as is, not converted to bool.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_RENDER_TARGET_PROPERTIES* pRenderTargetProperties = &renderTargetProperties)
                return @this.IsSupported(pRenderTargetProperties);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget.Resize(Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U*)" />
        internal unsafe static void Resize(this Windows.Win32.Graphics.Direct2D.ID2D1HwndRenderTarget @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U pixelSize)
        {
            // pixelSize is pinned so its address can be passed for this call. An 800x600 size
            // passes a pointer to those two values.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U* pPixelSize = &pixelSize)
                @this.Resize(pPixelSize);
        }
    }
}
