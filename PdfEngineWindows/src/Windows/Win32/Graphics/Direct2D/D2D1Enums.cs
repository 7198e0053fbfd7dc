using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct2D;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_RENDER_TARGET_PROPERTIES
{
    internal D2D1_RENDER_TARGET_TYPE type;

    internal Common.D2D1_PIXEL_FORMAT pixelFormat;

    internal float dpiX;

    internal float dpiY;

    internal D2D1_RENDER_TARGET_USAGE usage;

    internal D2D1_FEATURE_LEVEL minLevel;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_RENDER_TARGET_TYPE : int
{
    D2D1_RENDER_TARGET_TYPE_DEFAULT = 0,
    D2D1_RENDER_TARGET_TYPE_SOFTWARE = 1,
    D2D1_RENDER_TARGET_TYPE_HARDWARE = 2,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[Flags]
internal enum D2D1_RENDER_TARGET_USAGE : int
{
    D2D1_RENDER_TARGET_USAGE_NONE = 0,
    D2D1_RENDER_TARGET_USAGE_FORCE_BITMAP_REMOTING = 1,
    D2D1_RENDER_TARGET_USAGE_GDI_COMPATIBLE = 2,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_ROUNDED_RECT
{
    internal Common.D2D_RECT_F rect;

    internal float radiusX;

    internal float radiusY;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_STROKE_STYLE_PROPERTIES
{
    internal D2D1_CAP_STYLE startCap;

    internal D2D1_CAP_STYLE endCap;

    internal D2D1_CAP_STYLE dashCap;

    internal D2D1_LINE_JOIN lineJoin;

    internal float miterLimit;

    internal D2D1_DASH_STYLE dashStyle;

    internal float dashOffset;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_SWEEP_DIRECTION : int
{
    D2D1_SWEEP_DIRECTION_COUNTER_CLOCKWISE = 0,
    D2D1_SWEEP_DIRECTION_CLOCKWISE = 1,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_TEXT_ANTIALIAS_MODE : int
{
    D2D1_TEXT_ANTIALIAS_MODE_DEFAULT = 0,
    D2D1_TEXT_ANTIALIAS_MODE_CLEARTYPE = 1,
    D2D1_TEXT_ANTIALIAS_MODE_GRAYSCALE = 2,
    D2D1_TEXT_ANTIALIAS_MODE_ALIASED = 3,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_TRIANGLE
{
    internal Common.D2D_POINT_2F point1;

    internal Common.D2D_POINT_2F point2;

    internal Common.D2D_POINT_2F point3;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[Flags]
internal enum D2D1_WINDOW_STATE : int
{
    D2D1_WINDOW_STATE_NONE = 0,
    D2D1_WINDOW_STATE_OCCLUDED = 1,
}
