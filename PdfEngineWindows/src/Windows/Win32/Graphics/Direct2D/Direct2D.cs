#pragma warning disable

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Win32.Graphics.Direct2D.Common;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Direct2D;

/// <summary>Specifies whether antialiasing takes place along the edges of each primitive or across the entire scene when rendering.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_ANTIALIAS_MODE : int
{
    /// <summary>Edges of each primitive are antialiased.</summary>
    D2D1_ANTIALIAS_MODE_PER_PRIMITIVE = 0,

    /// <summary>Primitives are rendered without antialiasing.</summary>
    D2D1_ANTIALIAS_MODE_ALIASED = 1,
}

/// <summary>Describes the position and angle of an arc.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_ARC_SEGMENT
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The destination point.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F point;

    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_F"/></b> The x-radius and y-radius of the arc.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_F size;

    /// <summary>Type: <b>FLOAT</b> The rotation angle of the ellipse.</summary>
    internal float rotationAngle;

    /// <summary>Type: <b><see cref="D2D1_SWEEP_DIRECTION"/></b> The direction in which to draw the arc.</summary>
    internal D2D1_SWEEP_DIRECTION sweepDirection;

    /// <summary>Type: <b><see cref="D2D1_ARC_SIZE"/></b> The arc size, either large or small.</summary>
    internal D2D1_ARC_SIZE arcSize;
}

/// <summary>Describes whether an arc is large or small.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_ARC_SIZE : int
{
    /// <summary>Draw the arc so that it spans less than or equal to 180 degrees.</summary>
    D2D1_ARC_SIZE_SMALL = 0,

    /// <summary>Draw the arc so that it spans greater than 180 degrees.</summary>
    D2D1_ARC_SIZE_LARGE = 1,
}

/// <summary>Describes how a bitmap is tiled.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_BITMAP_BRUSH_PROPERTIES
{
    /// <summary>Type: <b><see cref="D2D1_EXTEND_MODE"/></b> The extend mode on the bitmap brush's horizontal axis.</summary>
    internal D2D1_EXTEND_MODE extendModeX;

    /// <summary>Type: <b><see cref="D2D1_EXTEND_MODE"/></b> The extend mode on the bitmap brush's vertical axis.</summary>
    internal D2D1_EXTEND_MODE extendModeY;

    /// <summary>Type: <b><see cref="D2D1_BITMAP_INTERPOLATION_MODE"/></b> The interpolation mode to use when the bitmap is scaled or rotated.</summary>
    internal D2D1_BITMAP_INTERPOLATION_MODE interpolationMode;
}

/// <summary>Specifies the algorithm that is used when images are scaled or rotated.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_BITMAP_INTERPOLATION_MODE : int
{
    /// <summary>Nearest Neighbor filtering. Also known as nearest pixel or nearest pixel sampling.</summary>
    D2D1_BITMAP_INTERPOLATION_MODE_NEAREST_NEIGHBOR = 0,

    /// <summary>Linear filtering or linear interpolation.</summary>
    D2D1_BITMAP_INTERPOLATION_MODE_LINEAR = 1,
}

/// <summary>Specifies the pixel format and resolution of a Direct2D bitmap.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_BITMAP_PROPERTIES
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D1_PIXEL_FORMAT"/></b> The format and alpha mode of the created bitmap.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D1_PIXEL_FORMAT pixelFormat;

    /// <summary>Type: <b>FLOAT</b> The horizontal DPI.</summary>
    internal float dpiX;

    /// <summary>Type: <b>FLOAT</b> The vertical DPI.</summary>
    internal float dpiY;
}

/// <summary>Describes the opacity and transform of a brush.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_BRUSH_PROPERTIES
{
    /// <summary>Type: <b>FLOAT</b> The degree of opacity, ranging from 0.0 to 1.0.</summary>
    internal float opacity;

    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F"/></b> The brush's transform.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform;
}

/// <summary>Specifies the shape at the ends of a line or segment.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_CAP_STYLE : int
{
    /// <summary>A cap that does not extend past the last point of the line.</summary>
    D2D1_CAP_STYLE_FLAT = 0,

    /// <summary>A cap that is a square centered on the last point in the line. The cap's measurements extend past the end of the line by half of the line's thickness.</summary>
    D2D1_CAP_STYLE_SQUARE = 1,

    /// <summary>A circular cap that is centered on the last point in the line and extends past the end of the line by half of the line's thickness.</summary>
    D2D1_CAP_STYLE_ROUND = 2,

    /// <summary>A triangle pointing outward, extending past the end of the line by half of the line's thickness.</summary>
    D2D1_CAP_STYLE_TRIANGLE = 3,
}

/// <summary>Specifies how two geometric regions are combined.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_COMBINE_MODE : int
{
    /// <summary>Produces the union of two geometries.</summary>
    D2D1_COMBINE_MODE_UNION = 0,

    /// <summary>Produces the intersection of two geometries.</summary>
    D2D1_COMBINE_MODE_INTERSECT = 1,

    /// <summary>Produces the exclusive or of two geometries.</summary>
    D2D1_COMBINE_MODE_XOR = 2,

    /// <summary>Produces the set of points that belong to the first geometry but do not belong to the second geometry.</summary>
    D2D1_COMBINE_MODE_EXCLUDE = 3,
}

/// <summary>Specifies options applicable during render-target creation.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS : int
{
    /// <summary>No additional options.</summary>
    D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS_NONE = 0,

    /// <summary>The render target supports GDI interoperation.</summary>
    D2D1_COMPATIBLE_RENDER_TARGET_OPTIONS_GDI_COMPATIBLE = 0x00000001,
}

/// <summary>Specifies the dash style for a stroke.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_DASH_STYLE : int
{
    /// <summary>A solid line with no dashes.</summary>
    D2D1_DASH_STYLE_SOLID = 0,

    /// <summary>A pattern of dashes.</summary>
    D2D1_DASH_STYLE_DASH = 1,

    /// <summary>A pattern of dots.</summary>
    D2D1_DASH_STYLE_DOT = 2,

    /// <summary>A pattern that consists of alternating dashes and dots.</summary>
    D2D1_DASH_STYLE_DASH_DOT = 3,

    /// <summary>A pattern that consists of alternating dashes and double dots.</summary>
    D2D1_DASH_STYLE_DASH_DOT_DOT = 4,

    /// <summary>A user-defined dash style, which is defined in an array.</summary>
    D2D1_DASH_STYLE_CUSTOM = 5,
}

/// <summary>Indicates the level of error that is detecting by Direct2D's debug layer.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_DEBUG_LEVEL : int
{
    /// <summary>No errors will be output to the debug stream.</summary>
    D2D1_DEBUG_LEVEL_NONE = 0,

    /// <summary>Only errors will be output to the debug stream.</summary>
    D2D1_DEBUG_LEVEL_ERROR = 1,

    /// <summary>Both errors and warnings will be output to the debug stream.</summary>
    D2D1_DEBUG_LEVEL_WARNING = 2,

    /// <summary>In addition to errors and warnings, informational messages will also be output to the debug stream.</summary>
    D2D1_DEBUG_LEVEL_INFORMATION = 3,
}

/// <summary>Contains the parameters that are applied to a Direct2D drawing state block.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_DRAWING_STATE_DESCRIPTION
{
    /// <summary>Type: <b><see cref="D2D1_ANTIALIAS_MODE"/></b> The antialiasing mode for nontext drawing.</summary>
    internal D2D1_ANTIALIAS_MODE antialiasMode;

    /// <summary>Type: <b><see cref="D2D1_TEXT_ANTIALIAS_MODE"/></b> The antialiasing mode for text.</summary>
    internal D2D1_TEXT_ANTIALIAS_MODE textAntialiasMode;

    /// <summary>Type: <b>D2D1_TAG</b> A tag for rendering operations.</summary>
    internal ulong tag1;

    /// <summary>Type: <b>D2D1_TAG</b> A tag for rendering operations.</summary>
    internal ulong tag2;

    /// <summary>Type: <b><see cref="D2D_MATRIX_3X2_F"/></b> The current transformation of the render target.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F transform;
}

/// <summary>Specifies options that control the text-drawing behavior of a render target.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_DRAW_TEXT_OPTIONS : int
{
    /// <summary>Text is not snapped to pixel boundaries.</summary>
    D2D1_DRAW_TEXT_OPTIONS_NO_SNAP = 0x00000001,

    /// <summary>Specifies that the text should be clipped to the layout rectangle.</summary>
    D2D1_DRAW_TEXT_OPTIONS_CLIP = 0x00000002,

    /// <summary>Specifies that the text should be rendered using color glyphs when the font provides them.</summary>
    D2D1_DRAW_TEXT_OPTIONS_ENABLE_COLOR_FONT = 0x00000004,

    /// <summary>Prevents a color bitmap from being snapped to pixel boundaries. It has no effect in the absence of the D2D1_DRAW_TEXT_OPTIONS_ENABLE_COLOR_FONT flag.</summary>
    D2D1_DRAW_TEXT_OPTIONS_DISABLE_COLOR_BITMAP_SNAPPING = 0x00000008,

    /// <summary>No options are currently specified.</summary>
    D2D1_DRAW_TEXT_OPTIONS_NONE = 0x00000000,
}

/// <summary>Describes an ellipse.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_ELLIPSE
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The center of the ellipse.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F point;

    /// <summary>Type: <b>FLOAT</b> The X-radius of the ellipse.</summary>
    internal float radiusX;

    /// <summary>Type: <b>FLOAT</b> The Y-radius of the ellipse.</summary>
    internal float radiusY;
}

/// <summary>Describes how extended areas of the bitmap brush are determined.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_EXTEND_MODE : int
{
    /// <summary>Specifies that the edge of the brush should be extended infinitely.</summary>
    D2D1_EXTEND_MODE_CLAMP = 0,

    /// <summary>Specifies that the brush should repeat the brush bitmap by wrapping the brush bitmap in both directions.</summary>
    D2D1_EXTEND_MODE_WRAP = 1,

    /// <summary>Specifies that the brush should repeat the brush bitmap by flipping the bitmap at every integer boundary.</summary>
    D2D1_EXTEND_MODE_MIRROR = 2,
}

/// <summary>Specifies the debugging level for a factory.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_FACTORY_OPTIONS
{
    /// <summary>Type: <b><see cref="D2D1_DEBUG_LEVEL"/></b> The level of debug information for Direct2D to return.</summary>
    internal D2D1_DEBUG_LEVEL debugLevel;
}

/// <summary>Specifies the threading mode that the factory is created with.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_FACTORY_TYPE : int
{
    /// <summary>The resulting factory and derived resources might only be invoked serially. Resources have no locking overhead.</summary>
    D2D1_FACTORY_TYPE_SINGLE_THREADED = 0,

    /// <summary>The resulting factory and derived resources may be invoked from multiple threads. Resources have an associated lock.</summary>
    D2D1_FACTORY_TYPE_MULTI_THREADED = 1,
}

/// <summary>Specifies the minimum DirectX feature level to use for rendering.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_FEATURE_LEVEL : int
{
    /// <summary>The default feature level.</summary>
    D2D1_FEATURE_LEVEL_DEFAULT = 0,

    /// <summary>The Direct3D 9 feature set for render targets.</summary>
    D2D1_FEATURE_LEVEL_9 = 0x9100,

    /// <summary>The Direct3D 10 feature set for render targets.</summary>
    D2D1_FEATURE_LEVEL_10 = 0xa000,
}

/// <summary>Defines the gamma of the color space in which Direct2D performs interpolations.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_GAMMA : int
{
    /// <summary>Interpolation is performed in 2.2 gamma space, as used by sRGB color space.</summary>
    D2D1_GAMMA_2_2 = 0,

    /// <summary>Interpolation is performed in 1.0 gamma space.</summary>
    D2D1_GAMMA_1_0 = 1,
}

/// <summary>Describes the relation of the intersection of two geometric regions to the original regions.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_GEOMETRY_RELATION : int
{
    /// <summary>The relation between the geometries is not known.</summary>
    D2D1_GEOMETRY_RELATION_UNKNOWN = 0,

    /// <summary>The geometries do not intersect at all.</summary>
    D2D1_GEOMETRY_RELATION_DISJOINT = 1,

    /// <summary>The first geometry is entirely contained within the second geometry.</summary>
    D2D1_GEOMETRY_RELATION_IS_CONTAINED = 2,

    /// <summary>The first geometry entirely contains the second geometry.</summary>
    D2D1_GEOMETRY_RELATION_CONTAINS = 3,

    /// <summary>The geometries overlap, but neither completely contains the other.</summary>
    D2D1_GEOMETRY_RELATION_OVERLAP = 4,
}

/// <summary>The desired format for the path data.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_GEOMETRY_SIMPLIFICATION_OPTION : int
{
    /// <summary>Arcs and quadratic Bezier curves are converted to cubic Bezier curves.</summary>
    D2D1_GEOMETRY_SIMPLIFICATION_OPTION_CUBICS_AND_LINES = 0,

    /// <summary>Arcs, Bezier curves, and quadratic curves are converted to lines by means of line interpolation.</summary>
    D2D1_GEOMETRY_SIMPLIFICATION_OPTION_LINES = 1,
}

/// <summary>Describes the window, pixel size and presentation options of a window render target.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_HWND_RENDER_TARGET_PROPERTIES
{
    /// <summary>Type: <b>HWND</b> The window handle.</summary>
    internal Windows.Win32.Foundation.HWND hwnd;

    /// <summary>Type: <b><see cref="D2D_SIZE_U"/></b> The window's starting width and height in pixels.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_SIZE_U pixelSize;

    /// <summary>Type: <b><see cref="D2D1_PRESENT_OPTIONS"/></b> Options for how Direct2D should present its contents.</summary>
    internal D2D1_PRESENT_OPTIONS presentOptions;
}

/// <summary>Specifies options that are applied when a layer resource is applied to create a new layer.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_LAYER_OPTIONS : int
{
    /// <summary>No options are specified.</summary>
    D2D1_LAYER_OPTIONS_NONE = 0,

    /// <summary>The layer is initialized so that ClearType text renders correctly in it.</summary>
    D2D1_LAYER_OPTIONS_INITIALIZE_FOR_CLEARTYPE = 0x00000001,
}

/// <summary>Describes the extents of the layer resource and properties of the content mask for a new layer.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_LAYER_PARAMETERS
{
    /// <summary>Type: <b><see cref="D2D_RECT_F"/></b> The extents of the content that is drawn and clipped.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_RECT_F contentBounds;

    /// <summary>
    /// <para>Type: <b><a href="https://docs.microsoft.com/windows/desktop/api/d2d1/nn-d2d1-id2d1geometry">ID2D1Geometry</a></b> The geometry mask with which to mask the contents of the layer as it is composited into the target.</para>
    /// <para>To draw with a layer with an opacity brush, set this mask to <b>NULL</b>.</para>
    /// </summary>
    internal Windows.Win32.Graphics.Direct2D.ID2D1Geometry? geometricMask;

    /// <summary>Type: <b><see cref="D2D1_ANTIALIAS_MODE"/></b> Specifies the mode in which the mask geometry will be rasterized.</summary>
    internal D2D1_ANTIALIAS_MODE maskAntialiasMode;

    /// <summary>Type: <b><see cref="D2D_MATRIX_3X2_F"/></b> The mask's transform.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_MATRIX_3X2_F maskTransform;

    /// <summary>Type: <b>FLOAT</b> The opacity that the layer's content will be composited with when the layer is pushed.</summary>
    internal float opacity;

    /// <summary>
    /// <para>Type: <b><a href="https://docs.microsoft.com/windows/desktop/api/d2d1/nn-d2d1-id2d1brush">ID2D1Brush</a></b> An additional mask that is expressed as an opacity brush. Only the alpha value of this brush is used.</para>
    /// </summary>
    internal Windows.Win32.Graphics.Direct2D.ID2D1Brush? opacityBrush;

    /// <summary>Type: <b><see cref="D2D1_LAYER_OPTIONS"/></b> Layer rendering options that will be applied to this layer.</summary>
    internal D2D1_LAYER_OPTIONS layerOptions;
}

/// <summary>Describes the start and end points of the gradient axis.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_LINEAR_GRADIENT_BRUSH_PROPERTIES
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The linear gradient brush's start point (the point where offset = 0), in the coordinate space of the brush's content.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F startPoint;

    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The linear gradient brush's end point (the point where offset = 1), in the coordinate space of the brush's content.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F endPoint;
}

/// <summary>Specifies how the outline of the vertex of a path is drawn.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_LINE_JOIN : int
{
    /// <summary>Regular angular vertices.</summary>
    D2D1_LINE_JOIN_MITER = 0,

    /// <summary>Beveled vertices.</summary>
    D2D1_LINE_JOIN_BEVEL = 1,

    /// <summary>Rounded vertices.</summary>
    D2D1_LINE_JOIN_ROUND = 2,

    /// <summary>Angular vertices, beveled where the miter limit is exceeded.</summary>
    D2D1_LINE_JOIN_MITER_OR_BEVEL = 3,
}

/// <summary>Specifies the type of content of an opacity mask.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_OPACITY_MASK_CONTENT : int
{
    /// <summary>The opacity mask contains graphics.</summary>
    D2D1_OPACITY_MASK_CONTENT_GRAPHICS = 0,

    /// <summary>The opacity mask contains natural text.</summary>
    D2D1_OPACITY_MASK_CONTENT_TEXT_NATURAL = 1,

    /// <summary>The opacity mask contains GDI-compatible text.</summary>
    D2D1_OPACITY_MASK_CONTENT_TEXT_GDI_COMPATIBLE = 2,
}

/// <summary>Specifies options that control the behavior of <a href="https://docs.microsoft.com/windows/desktop/api/d2d1/nf-d2d1-id2d1hwndrendertarget-present">ID2D1HwndRenderTarget::Present</a>.</summary>
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal enum D2D1_PRESENT_OPTIONS : int
{
    /// <summary>The presentation waits for the next vertical blank.</summary>
    D2D1_PRESENT_OPTIONS_NONE = 0,

    /// <summary>The render target's contents are retained across presentation.</summary>
    D2D1_PRESENT_OPTIONS_RETAIN_CONTENTS = 1,

    /// <summary>The window will be presented immediately with no synchronization interval. Such presents are not limited by the v-sync rate.</summary>
    D2D1_PRESENT_OPTIONS_IMMEDIATELY = 2,
}

/// <summary>Describes a quadratic Bezier curve.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_QUADRATIC_BEZIER_SEGMENT
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The control point of the Bezier curve.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F point1;

    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The end point of the Bezier curve.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F point2;
}

/// <summary>Describes the size and position of the radial gradient brush.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal struct D2D1_RADIAL_GRADIENT_BRUSH_PROPERTIES
{
    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The center of the radial gradient, in the coordinate space of the brush.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F center;

    /// <summary>Type: <b><see cref="Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F"/></b> The offset of the gradient origin relative to the gradient ellipse's center, in the coordinate space of the brush.</summary>
    internal Windows.Win32.Graphics.Direct2D.Common.D2D_POINT_2F gradientOriginOffset;

    /// <summary>Type: <b>FLOAT</b> The X-radius of the radial gradient ellipse.</summary>
    internal float radiusX;

    /// <summary>Type: <b>FLOAT</b> The Y-radius of the radial gradient ellipse.</summary>
    internal float radiusY;
}
