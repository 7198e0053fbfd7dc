#pragma warning disable

using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Graphics.DirectWrite;

namespace Windows.Win32.Graphics.Direct2D;

/// <summary>
/// Root of every Direct2D resource. Derived interfaces redeclare GetFactory with new as their first
/// slot, because classic COM interop does not lay out base slots itself.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD90691-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Resource
{
    /// <summary>
    /// PreserveSig because the native method returns nothing; the factory is the one that created
    /// this resource, and resources only work with targets from the same factory.
    /// </summary>
    [PreserveSig]
    void GetFactory(out ID2D1Factory factory);
}

/// <summary>
/// Adds no methods of its own: its vtable is the resource slot alone, and it marks what can be
/// drawn as an image.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("65019F75-8DA2-497C-B32C-DFA34E48EDE6")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Image : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A9-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1SolidColorBrush : ID2D1Resource, ID2D1Brush
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    [PreserveSig]
    new void SetOpacity(float opacity);

    [PreserveSig]
    new unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new float GetOpacity();

    [PreserveSig]
    new unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    /// <summary>
    /// The colour is copied during the call, so the pointer only has to be valid until it returns;
    /// one brush can be recoloured between draws.
    /// </summary>
    [PreserveSig]
    unsafe void SetColor(D2D1_COLOR_F* color);

    /// <summary>
    /// Natively this returns the struct by value. A C++ member function returns any struct through
    /// a hidden pointer after this, which the runtime does not do for COM methods, so the hidden
    /// pointer is declared as the out parameter.
    /// </summary>
    [PreserveSig]
    void GetColor(out D2D1_COLOR_F __retVal);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906AB-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1LinearGradientBrush : ID2D1Resource, ID2D1Brush
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    [PreserveSig]
    new void SetOpacity(float opacity);

    [PreserveSig]
    new unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new float GetOpacity();

    [PreserveSig]
    new unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    void SetStartPoint(D2D_POINT_2F startPoint);

    [PreserveSig]
    void SetEndPoint(D2D_POINT_2F endPoint);

    /// <summary>
    /// Natively this returns the struct by value. A C++ member function returns any struct through
    /// a hidden pointer after this, which the runtime does not do for COM methods, so the hidden
    /// pointer is declared as the out parameter.
    /// </summary>
    [PreserveSig]
    void GetStartPoint(out D2D_POINT_2F __retVal);

    [PreserveSig]
    void GetEndPoint(out D2D_POINT_2F __retVal);

    [PreserveSig]
    void GetGradientStopCollection(out ID2D1GradientStopCollection gradientStopCollection);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906AC-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1RadialGradientBrush : ID2D1Resource, ID2D1Brush
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    [PreserveSig]
    new void SetOpacity(float opacity);

    [PreserveSig]
    new unsafe void SetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    new float GetOpacity();

    [PreserveSig]
    new unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);

    [PreserveSig]
    void SetCenter(D2D_POINT_2F center);

    [PreserveSig]
    void SetGradientOriginOffset(D2D_POINT_2F gradientOriginOffset);

    [PreserveSig]
    void SetRadiusX(float radiusX);

    [PreserveSig]
    void SetRadiusY(float radiusY);

    /// <summary>
    /// Natively this returns the struct by value. A C++ member function returns any struct through
    /// a hidden pointer after this, which the runtime does not do for COM methods, so the hidden
    /// pointer is declared as the out parameter.
    /// </summary>
    [PreserveSig]
    void GetCenter(out D2D_POINT_2F __retVal);

    [PreserveSig]
    void GetGradientOriginOffset(out D2D_POINT_2F __retVal);

    [PreserveSig]
    float GetRadiusX();

    [PreserveSig]
    float GetRadiusY();

    [PreserveSig]
    void GetGradientStopCollection(out ID2D1GradientStopCollection gradientStopCollection);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906A7-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1GradientStopCollection : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    /// <summary>
    /// Size the buffer from GetGradientStopCount; a smaller count copies only that many stops.
    /// </summary>
    [PreserveSig]
    uint GetGradientStopCount();

    [PreserveSig]
    unsafe void GetGradientStops(D2D1_GRADIENT_STOP* gradientStops, uint gradientStopsCount);

    [PreserveSig]
    D2D1_GAMMA GetColorInterpolationGamma();

    [PreserveSig]
    D2D1_EXTEND_MODE GetExtendMode();
}

/// <summary>
/// Backing store for PushLayer; a layer created with a null size grows to what each push needs.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD9069B-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Layer : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    /// <summary>
    /// Natively this returns the struct by value. A C++ member function returns any struct through
    /// a hidden pointer after this, which the runtime does not do for COM methods, so the hidden
    /// pointer is declared as the out parameter.
    /// </summary>
    [PreserveSig]
    void GetSize(out D2D_SIZE_F __retVal);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("2CD906C2-12E2-11DC-9FED-001143A055F9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1Mesh : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    void Open(out ID2D1TessellationSink tessellationSink);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("28506E39-EBF6-46A1-BB47-FD85565AB957")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ID2D1DrawingStateBlock : ID2D1Resource
{
    [PreserveSig]
    new void GetFactory(out ID2D1Factory factory);

    [PreserveSig]
    unsafe void GetDescription(D2D1_DRAWING_STATE_DESCRIPTION* stateDescription);

    [PreserveSig]
    unsafe void SetDescription(D2D1_DRAWING_STATE_DESCRIPTION* stateDescription);

    [PreserveSig]
    void SetTextRenderingParams(IDWriteRenderingParams textRenderingParams);

    [PreserveSig]
    void GetTextRenderingParams(out IDWriteRenderingParams textRenderingParams);
}
