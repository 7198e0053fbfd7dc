/*
 * Fills a caller-supplied array with a geometry group's source geometries, passing the array's
 * length as the count, or 0 when the array is null.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1GeometryGroup_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometryGroup.GetSourceGeometries(Windows.Win32.Graphics.Direct2D.ID2D1Geometry[], uint)" />
        internal static void GetSourceGeometries(this Windows.Win32.Graphics.Direct2D.ID2D1GeometryGroup @this, global::Windows.Win32.Graphics.Direct2D.ID2D1Geometry[] geometries)
            => @this.GetSourceGeometries(geometries, (uint)(geometries?.Length ?? 0));
    }
}
