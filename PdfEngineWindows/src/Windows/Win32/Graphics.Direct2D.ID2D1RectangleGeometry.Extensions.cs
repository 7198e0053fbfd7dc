/*
 * Reads a rectangle geometry's bounds into an out parameter by pinning it and letting the native
 * GetRect write through the pointer.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1RectangleGeometry_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RectangleGeometry.GetRect(Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F*)" />
        internal unsafe static void GetRect(this Windows.Win32.Graphics.Direct2D.ID2D1RectangleGeometry @this, out global::Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F rect)
        {
            // rect is filled only by what GetRect writes through pRect.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F* pRect = &rect)
                @this.GetRect(pRect);
        }
    }
}
