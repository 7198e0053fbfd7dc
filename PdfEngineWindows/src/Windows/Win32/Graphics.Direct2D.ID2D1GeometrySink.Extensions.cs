/*
 * Lets callers add segments to a geometry sink from spans or single structs instead of raw
 * pointers. The batch methods pin a span and pass its length as the count. The single-segment
 * methods pin one in parameter for the call. Every pin ends when the matching sink call returns.
 */
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal static class Graphics_Direct2D_ID2D1GeometrySink_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddLines(Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F*, uint)" />
        internal unsafe static void AddLines(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F> points)
        {
            // An empty span pins to a null pointer with count 0. For three points, the sink
            // receives a pointer to the first point and count 3.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F* _points = &points.GetPinnableReference())
                @this.AddLines(_points, (uint)points.Length);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddBeziers(Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT*, uint)" />
        internal unsafe static void AddBeziers(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT> beziers)
        {
            // The count is the number of segments, not points. Two cubic segments give count 2,
            // even though each holds several points.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT* _beziers = &beziers.GetPinnableReference())
                @this.AddBeziers(_beziers, (uint)beziers.Length);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddBezier(Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT*)" />
        internal unsafe static void AddBezier(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, in global::Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT bezier)
        {
            // A single cubic segment is pinned for one call. AddBeziers pins a whole run of
            // segments once instead.
            fixed (Windows.Win32.Graphics.Direct2D.Common.D2D1_BEZIER_SEGMENT* pBezier = &bezier)
                @this.AddBezier(pBezier);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddQuadraticBezier(Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT*)" />
        internal unsafe static void AddQuadraticBezier(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT bezier)
        {
            // The quadratic segment is pinned only while the sink reads it.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT* pBezier = &bezier)
                @this.AddQuadraticBezier(pBezier);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddQuadraticBeziers(Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT*, uint)" />
        internal unsafe static void AddQuadraticBeziers(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT> beziers)
        {
            // This is the span form for quadratic segments. A span's length is never negative, so
            // the uint cast cannot wrap.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_QUADRATIC_BEZIER_SEGMENT* _beziers = &beziers.GetPinnableReference())
                @this.AddQuadraticBeziers(_beziers, (uint)beziers.Length);
        }

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink.AddArc(Windows.Win32.Graphics.Direct2D.D2D1_ARC_SEGMENT*)" />
        internal unsafe static void AddArc(this Windows.Win32.Graphics.Direct2D.ID2D1GeometrySink @this, in global::Windows.Win32.Graphics.Direct2D.D2D1_ARC_SEGMENT arc)
        {
            // The arc description is pinned for this one call, and its address goes to the sink.
            fixed (Windows.Win32.Graphics.Direct2D.D2D1_ARC_SEGMENT* pArc = &arc)
                @this.AddArc(pArc);
        }
    }
}
