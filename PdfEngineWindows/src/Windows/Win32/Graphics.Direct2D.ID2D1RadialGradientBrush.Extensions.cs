/*
 * Sets and reads a radial gradient brush's 3x2 transform, pinning the matrix argument for each
 * call to the pointer-taking interface method.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1RadialGradientBrush_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RadialGradientBrush.SetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void SetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1RadialGradientBrush @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The matrix's address is valid only while SetTransform runs.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.SetTransform(pTransform);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RadialGradientBrush.GetTransform(Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F*)" />
        internal unsafe static void GetTransform(this Windows.Win32.Graphics.Direct2D.ID2D1RadialGradientBrush @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform)
        {
            // The native GetTransform writes straight into the caller's out variable through the
            // pinned address.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F* pTransform = &transform)
                @this.GetTransform(pTransform);
        }
    }
}
