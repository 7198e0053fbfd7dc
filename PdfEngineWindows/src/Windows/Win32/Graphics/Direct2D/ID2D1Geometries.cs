#pragma warning disable

using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;

namespace Windows.Win32.Graphics.Direct2D;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A1-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Geometry : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    /// <summary>
    /// No PreserveSig on the geometry methods: each returns an HRESULT, and a failure is raised as
    /// an exception. Optional transform pointers may be null for the identity.
    /// </summary>
    unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A2-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1RectangleGeometry : ID2D1Resource, ID2D1Geometry
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    new unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    new unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    new unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    new unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    new unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    new unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    new unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    [PreserveSig]
    unsafe void GetRect(D2D_RECT_F* rect);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A3-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1RoundedRectangleGeometry : ID2D1Resource, ID2D1Geometry
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    new unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    new unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    new unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    new unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    new unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    new unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    new unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    [PreserveSig]
    unsafe void GetRoundedRect(D2D1_ROUNDED_RECT* roundedRect);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A4-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1EllipseGeometry : ID2D1Resource, ID2D1Geometry
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    new unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    new unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    new unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    new unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    new unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    new unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    new unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    [PreserveSig]
    unsafe void GetEllipse(D2D1_ELLIPSE* ellipse);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A6-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1GeometryGroup : ID2D1Resource, ID2D1Geometry
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    new unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    new unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    new unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    new unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    new unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    new unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    new unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    [PreserveSig]
    D2D1_FILL_MODE GetFillMode();

    [PreserveSig]
    uint GetSourceGeometryCount();

    /// <summary>
    /// SizeParamIndex = 1 takes the array length from geometriesCount, and Out copies the returned
    /// geometries back into the managed array.
    /// </summary>
    [PreserveSig]
    void GetSourceGeometries([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), Out] ID2D1Geometry[] geometries, uint geometriesCount);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A5-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1PathGeometry : ID2D1Resource, ID2D1Geometry
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

    new unsafe void GetWidenedBounds(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, D2D_RECT_F* bounds);

    new unsafe void StrokeContainsPoint(D2D_POINT_2F point, float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void FillContainsPoint(D2D_POINT_2F point, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, BOOL* contains);

    new unsafe void CompareWithGeometry(ID2D1Geometry inputGeometry, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, D2D1_GEOMETRY_RELATION* relation);

    new unsafe void Simplify(D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Tessellate([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1TessellationSink tessellationSink);

    new unsafe void CombineWithGeometry(ID2D1Geometry inputGeometry, D2D1_COMBINE_MODE combineMode, [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void Outline([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    new unsafe void ComputeArea([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float area);

    new unsafe void ComputeLength([Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, out float length);

    new unsafe void ComputePointAtLength(float length, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, [Optional] D2D_POINT_2F* point, [Optional] D2D_POINT_2F* unitTangentVector);

    new unsafe void Widen(float strokeWidth, ID2D1StrokeStyle strokeStyle, [Optional] D2D_MATRIX_3X2_F* worldTransform, float flatteningTolerance, ID2D1SimplifiedGeometrySink geometrySink);

    /// <summary>
    /// Open can be called once per path geometry; the figures are written through the sink until
    /// its Close, after which the geometry is immutable.
    /// </summary>
    void Open(out ID2D1GeometrySink geometrySink);

    void Stream(ID2D1GeometrySink geometrySink);

    void GetSegmentCount(out uint count);

    void GetFigureCount(out uint count);
}

/// <summary>
/// Extends the simplified sink with single segments, quadratic curves and arcs; the seven
/// simplified-sink slots come first, redeclared with new.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD9069F-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1GeometrySink : ID2D1SimplifiedGeometrySink
{
    [PreserveSig]
    new void SetFillMode(D2D1_FILL_MODE fillMode);

    [PreserveSig]
    new void SetSegmentFlags(D2D1_PATH_SEGMENT vertexFlags);

    [PreserveSig]
    new void BeginFigure(D2D_POINT_2F startPoint, D2D1_FIGURE_BEGIN figureBegin);

    [PreserveSig]
    new unsafe void AddLines(D2D_POINT_2F* points, uint pointsCount);

    [PreserveSig]
    new unsafe void AddBeziers(D2D1_BEZIER_SEGMENT* beziers, uint beziersCount);

    [PreserveSig]
    new void EndFigure(D2D1_FIGURE_END figureEnd);

    new void Close();

    /// <summary>
    /// The segment methods return nothing, so they keep PreserveSig; errors surface only from
    /// Close.
    /// </summary>
    [PreserveSig]
    void AddLine(D2D_POINT_2F point);

    [PreserveSig]
    unsafe void AddBezier(D2D1_BEZIER_SEGMENT* bezier);

    [PreserveSig]
    unsafe void AddQuadraticBezier(D2D1_QUADRATIC_BEZIER_SEGMENT* bezier);

    [PreserveSig]
    unsafe void AddQuadraticBeziers(D2D1_QUADRATIC_BEZIER_SEGMENT* beziers, uint beziersCount);

    [PreserveSig]
    unsafe void AddArc(D2D1_ARC_SEGMENT* arc);
}
