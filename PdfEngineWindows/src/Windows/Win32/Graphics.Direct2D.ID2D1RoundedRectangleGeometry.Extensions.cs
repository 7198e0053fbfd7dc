/*
 * Reads a rounded rectangle geometry's shape into an out parameter by pinning it for the native
 * GetRoundedRect call.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1RoundedRectangleGeometry_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1RoundedRectangleGeometry.GetRoundedRect(Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT*)" />
        internal unsafe static void GetRoundedRect(this Windows.Win32.Graphics.Direct2D.ID2D1RoundedRectangleGeometry @this, out global::Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT roundedRect)
        {
            // roundedRect gets its value only from the native write through pRoundedRect.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ROUNDED_RECT* pRoundedRect = &roundedRect)
                @this.GetRoundedRect(pRoundedRect);
        }
    }
}
