/*
 * Lets callers set a solid color brush's transform and color, and read its transform, by reference
 * instead of by pointer. Each struct argument is pinned only for the one native call it is passed
 * to.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1SolidColorBrush_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush.SetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void SetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The matrix is pinned so SetTransform receives its address for this call.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.SetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush.GetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void GetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // transform is assigned only by the native GetTransform writing through pTransform.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.GetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush.SetColor(Windows.Win32.Graphics.Direct2D.Common.D2D1_COLOR_F*)" />
        internal unsafe static void SetColor(this Windows.Win32.Graphics.Direct2D.ID2D1SolidColorBrush @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D1_COLOR_F color)
        {
            // The color is pinned for the SetColor call, and that pin ends when the call returns.
            // A caller passing a new color must call SetColor again for it to reach the brush.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_COLOR_F* pColor = &color)
                @this.SetColor(pColor);
        }
    }
}
