/*
 * Fills a caller-supplied array with a stroke style's dash values, using its length as the count,
 * or 0 when the array is null.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1StrokeStyle_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle.GetDashes(float[], uint)" />
        internal static void GetDashes(this Windows.Win32.Graphics.Direct2D.ID2D1StrokeStyle @this, float[] dashes)
            => @this.GetDashes(dashes, (uint)(dashes?.Length ?? 0));
    }
}
