/*
 * Reads a collection's gradient stops into a caller-supplied writable span, which is pinned so the
 * native method can write straight into it.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1GradientStopCollection_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection.GetGradientStops(Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP*, uint)" />
        internal unsafe static void GetGradientStops(this Windows.Win32.Graphics.Direct2D.ID2D1GradientStopCollection @this, global::System.Span<global::Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP> gradientStops)
        {
            // The span's length is passed as the capacity. An empty span sends a null pointer and
            // 0.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_GRADIENT_STOP* _gradientStops = &gradientStops.GetPinnableReference())
                @this.GetGradientStops(_gradientStops, (uint)gradientStops.Length);
        }
    }
}
