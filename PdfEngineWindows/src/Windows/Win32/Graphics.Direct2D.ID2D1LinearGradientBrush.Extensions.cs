/*
 * Lets callers set and read a linear gradient brush's transform by readonly reference and out
 * parameter. The matrix is pinned for each native call.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1LinearGradientBrush_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1LinearGradientBrush.SetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void SetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1LinearGradientBrush @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The pinned matrix is passed to SetTransform, and the pin ends when the call returns.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.SetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1LinearGradientBrush.GetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void GetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1LinearGradientBrush @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // transform receives its value only from what GetTransform writes through pTransform;
            // nothing here assigns it.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.GetTransform(pTransform);
        }
    }
}
