/*
 * Declares managed mirrors of Direct2D and DirectWrite COM interfaces, structs and enums so the
 * .NET runtime can marshal calls to and from the native graphics libraries. The three ComImport
 * interfaces go through the runtime's COM interop. A transformed geometry answers the inherited
 * geometry queries and also hands back its source geometry and transform. A stroke style reports
 * its caps, join and dashes. The sink interfaces receive output that native geometry operations
 * push back: Tessellate writes to a tessellation sink, and Simplify, CombineWithGeometry, Outline
 * and Widen write to a simplified geometry sink. The field order, field types and numeric values
 * of the structs and enums define native memory layout, so they must not be reordered or
 * renumbered. Warnings 169 and 649 are off for the whole file and restored at its end, since many
 * fields exist only to give that layout.
 */
#pragma warning disable 169, 649

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Direct2D
{
    using Windows.Win32.Graphics.Direct2D.Common;

    /// <summary>
    /// The runtime builds this interface's vtable from the methods declared here, in order, after
    /// the three IUnknown slots. Inherited members do not contribute slots, so every ID2D1Resource
    /// and ID2D1Geometry method is declared again with new ahead of the interface's own two
    /// methods. Inserting, removing or reordering any method shifts every later call onto the wrong
    /// native function.
    /// </summary>
    [ComImport, Guid("2CD906BB-12E2-11DC-9FED-001143A055F9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [SupportedOSPlatform("windows6.1")]
    internal interface ID2D1TransformedGeometry : ID2D1Resource, ID2D1Geometry
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as written, with a void return and no HRESULT
        /// check. GetFactory is the single ID2D1Resource slot and must come before the geometry
        /// methods.
        /// </summary>
        [PreserveSig]
        new void GetFactory(out ID2D1Factory factory);

        /// <summary>
        /// Without PreserveSig the runtime treats the native return as an HRESULT and turns a
        /// failure code into a thrown exception, so callers of this and the following geometry
        /// methods need a catch rather than a result check. The pointers must refer to memory the
        /// caller keeps fixed for the whole call.
        /// </summary>
        new unsafe void GetBounds([Optional] D2D_MATRIX_3X2_F* worldTransform, D2D_RECT_F* bounds);

        new unsafe void GetWidenedBounds(
            float strokeWidth,
            ID2D1StrokeStyle strokeStyle,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            D2D_RECT_F* bounds);

        new unsafe void StrokeContainsPoint(
            D2D_POINT_2F point,
            float strokeWidth,
            ID2D1StrokeStyle strokeStyle,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            BOOL* contains);

        new unsafe void FillContainsPoint(
            D2D_POINT_2F point,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            BOOL* contains);

        /// <summary>
        /// The relation is written through the pointer, so the caller supplies a
        /// D2D1_GEOMETRY_RELATION local and passes its address.
        /// </summary>
        new unsafe void CompareWithGeometry(
            ID2D1Geometry inputGeometry,
            [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform,
            float flatteningTolerance,
            D2D1_GEOMETRY_RELATION* relation);

        /// <summary>
        /// Simplify, CombineWithGeometry, Outline and Widen deliver their result by calling back
        /// into the sink argument rather than returning it, so the caller must pass a sink object.
        /// </summary>
        new unsafe void Simplify(
            D2D1_GEOMETRY_SIMPLIFICATION_OPTION simplificationOption,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            ID2D1SimplifiedGeometrySink geometrySink);

        new unsafe void Tessellate(
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            ID2D1TessellationSink tessellationSink);

        new unsafe void CombineWithGeometry(
            ID2D1Geometry inputGeometry,
            D2D1_COMBINE_MODE combineMode,
            [Optional] D2D_MATRIX_3X2_F* inputGeometryTransform,
            float flatteningTolerance,
            ID2D1SimplifiedGeometrySink geometrySink);

        new unsafe void Outline(
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            ID2D1SimplifiedGeometrySink geometrySink);

        /// <summary>
        /// The out parameter marshals as a pointer to a float, and on a failure HRESULT the call
        /// throws before area is set.
        /// </summary>
        new unsafe void ComputeArea(
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            out float area);

        new unsafe void ComputeLength(
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            out float length);

        /// <summary>
        /// Two separate optional output pointers let a caller request the point, the tangent or
        /// both at one length along the geometry.
        /// </summary>
        new unsafe void ComputePointAtLength(
            float length,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            [Optional] D2D_POINT_2F* point,
            [Optional] D2D_POINT_2F* unitTangentVector);

        new unsafe void Widen(
            float strokeWidth,
            ID2D1StrokeStyle strokeStyle,
            [Optional] D2D_MATRIX_3X2_F* worldTransform,
            float flatteningTolerance,
            ID2D1SimplifiedGeometrySink geometrySink);

        /// <summary>
        /// These two slots come after the fourteen redeclared ones and are this interface's own
        /// additions; their order fixes where they land in the vtable.
        /// </summary>
        [PreserveSig]
        void GetSourceGeometry(out ID2D1Geometry sourceGeometry);

        [PreserveSig]
        unsafe void GetTransform(D2D_MATRIX_3X2_F* transform);
    }

    /// <summary>
    /// The GetFactory slot is declared again here for the same reason as above. All of the getters
    /// use PreserveSig because each returns its value directly rather than through an HRESULT.
    /// </summary>
    [ComImport, Guid("2cd9069d-12e2-11dc-9fed-001143a055f9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [SupportedOSPlatform("windows6.1")]
    internal interface ID2D1StrokeStyle : ID2D1Resource
    {
        [PreserveSig]
        new void GetFactory(out ID2D1Factory factory);

        [PreserveSig]
        D2D1_CAP_STYLE GetStartCap();

        [PreserveSig]
        D2D1_CAP_STYLE GetEndCap();

        [PreserveSig]
        D2D1_CAP_STYLE GetDashCap();

        [PreserveSig]
        float GetMiterLimit();

        [PreserveSig]
        D2D1_LINE_JOIN GetLineJoin();

        [PreserveSig]
        float GetDashOffset();

        [PreserveSig]
        D2D1_DASH_STYLE GetDashStyle();

        /// <summary>
        /// Use this count to size the array for GetDashes; for example, a count of 4 means
        /// allocating a float[4] and passing 4.
        /// </summary>
        [PreserveSig]
        uint GetDashesCount();

        /// <summary>
        /// SizeParamIndex = 1 makes dashesCount, not the array length, set how many elements are
        /// marshaled, and Out copies the values the native side wrote back into the managed array.
        /// A dashesCount larger than dashes.Length would describe more elements than the array
        /// holds.
        /// </summary>
        [PreserveSig]
        void GetDashes([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), Out] float[] dashes, uint dashesCount);
    }

    /// <summary>
    /// Unlike the other interfaces, this one is implemented on the managed side and passed to
    /// Tessellate, which then calls AddTriangles with trianglesCount triangles at the given
    /// pointer, possibly more than once.
    /// </summary>
    [ComImport, Guid("2cd906c1-12e2-11dc-9fed-001143a055f9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [SupportedOSPlatform("windows6.1")]
    internal interface ID2D1TessellationSink
    {
        [PreserveSig]
        unsafe void AddTriangles(D2D1_TRIANGLE* triangles, uint trianglesCount);

        /// <summary>
        /// Close has no PreserveSig, so an exception thrown by a managed implementation is returned
        /// to the native caller as a failure HRESULT instead of crossing the boundary.
        /// </summary>
        void Close();
    }
}

namespace Windows.Win32.Graphics.Direct2D.Common
{
    /// <summary>
    /// Each enum here has an int underlying type so it marshals as a 32-bit native value, and its
    /// numbers have to match the native constants exactly.
    /// </summary>
    internal enum D2D1_ALPHA_MODE : int
    {
        D2D1_ALPHA_MODE_UNKNOWN = 0,
        D2D1_ALPHA_MODE_PREMULTIPLIED = 1,
        D2D1_ALPHA_MODE_STRAIGHT = 2,
        D2D1_ALPHA_MODE_IGNORE = 3,
    }

    /// <summary>
    /// The three points follow in sequence, so an array of these segments is a flat run of six
    /// floats per segment.
    /// </summary>
    internal struct D2D1_BEZIER_SEGMENT
    {
        internal D2D_POINT_2F point1;

        internal D2D_POINT_2F point2;

        internal D2D_POINT_2F point3;
    }

    internal struct D2D1_COLOR_F
    {
        internal float r;

        internal float g;

        internal float b;

        internal float a;
    }

    internal enum D2D1_FIGURE_BEGIN : int
    {
        D2D1_FIGURE_BEGIN_FILLED = 0,
        D2D1_FIGURE_BEGIN_HOLLOW = 1,
    }

    internal enum D2D1_FIGURE_END : int
    {
        D2D1_FIGURE_END_OPEN = 0,
        D2D1_FIGURE_END_CLOSED = 1,
    }

    internal enum D2D1_FILL_MODE : int
    {
        D2D1_FILL_MODE_ALTERNATE = 0,
        D2D1_FILL_MODE_WINDING = 1,
    }

    internal struct D2D1_GRADIENT_STOP
    {
        internal float position;

        internal D2D1_COLOR_F color;
    }

    /// <summary>
    /// Flags marks these values as combinable: 3 sets both FORCE_UNSTROKED and
    /// FORCE_ROUND_LINE_JOIN, and NONE (0) clears both.
    /// </summary>
    [Flags]
    internal enum D2D1_PATH_SEGMENT : int
    {
        D2D1_PATH_SEGMENT_NONE = 0,
        D2D1_PATH_SEGMENT_FORCE_UNSTROKED = 1,
        D2D1_PATH_SEGMENT_FORCE_ROUND_LINE_JOIN = 2,
    }

    internal struct D2D1_PIXEL_FORMAT
    {
        internal Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT format;

        internal D2D1_ALPHA_MODE alphaMode;
    }

    /// <summary>
    /// A sequential struct whose only field is an explicit-layout union, so the whole matrix is one
    /// block of six floats with three views over the same storage.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal unsafe struct D2D_MATRIX_3X2_F
    {
        /// <summary>
        /// All three members sit at FieldOffset(0). Writing through one view changes what the
        /// others read: setting matrix.Anonymous.Anonymous1.dx to 5 makes
        /// matrix.Anonymous.Anonymous2._31 read 5 as well.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
            internal struct _Anonymous1_e__Struct
            {
                internal float m11;

                internal float m12;

                internal float m21;

                internal float m22;

                internal float dx;

                internal float dy;
            }

            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
            internal struct _Anonymous2_e__Struct
            {
                internal float _11;

                internal float _12;

                internal float _21;

                internal float _22;

                internal float _31;

                internal float _32;
            }

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            internal D2D_MATRIX_3X2_F._Anonymous_e__Union._Anonymous1_e__Struct Anonymous1;

            [global::System.Runtime.InteropServices.FieldOffset(0)]
            internal D2D_MATRIX_3X2_F._Anonymous_e__Union._Anonymous2_e__Struct Anonymous2;

            /// <summary>
            /// The m member overlays the same storage for indexed access to the same six floats.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            internal __float_6 m;
        }

        internal D2D_MATRIX_3X2_F._Anonymous_e__Union Anonymous;
    }

    internal struct D2D_POINT_2F
    {
        internal float x;

        internal float y;
    }

    internal unsafe struct D2D_POINT_2U
    {
        internal uint x;

        internal uint y;
    }

    internal struct D2D_RECT_F
    {
        internal float left;

        internal float top;

        internal float right;

        internal float bottom;
    }

    internal unsafe struct D2D_RECT_U
    {
        internal uint left;

        internal uint top;

        internal uint right;

        internal uint bottom;
    }

    internal struct D2D_SIZE_F
    {
        internal float width;

        internal float height;
    }

    internal unsafe struct D2D_SIZE_U
    {
        internal uint width;

        internal uint height;
    }

    /// <summary>
    /// The native geometry operations call this sink, so a managed implementation receives its
    /// calls rather than making them. All methods except Close use PreserveSig because they return
    /// void natively.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("2cd9069e-12e2-11dc-9fed-001143a055f9"), global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ID2D1SimplifiedGeometrySink
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetFillMode(D2D1_FILL_MODE fillMode);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetSegmentFlags(D2D1_PATH_SEGMENT vertexFlags);

        /// <summary>
        /// Each figure arrives as a BeginFigure, then any number of AddLines or AddBeziers calls
        /// for that figure, then an EndFigure, with Close coming after the last figure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void BeginFigure(D2D_POINT_2F startPoint, D2D1_FIGURE_BEGIN figureBegin);

        /// <summary>
        /// points refers to pointsCount consecutive points in native memory, and an implementation
        /// should read no further than pointsCount entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void AddLines(D2D_POINT_2F* points, uint pointsCount);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void AddBeziers(D2D1_BEZIER_SEGMENT* beziers, uint beziersCount);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void EndFigure(D2D1_FIGURE_END figureEnd);

        /// <summary>
        /// Close has no PreserveSig, so an exception thrown inside it reaches the native caller as
        /// a failure HRESULT.
        /// </summary>
        void Close();
    }
}

namespace Windows.Win32.Graphics.DirectWrite
{
    internal enum DWRITE_BREAK_CONDITION : int
    {
        DWRITE_BREAK_CONDITION_NEUTRAL = 0,
        DWRITE_BREAK_CONDITION_CAN_BREAK = 1,
        DWRITE_BREAK_CONDITION_MAY_NOT_BREAK = 2,
        DWRITE_BREAK_CONDITION_MUST_BREAK = 3,
    }

    internal struct DWRITE_CARET_METRICS
    {
        internal short slopeRise;

        internal short slopeRun;

        internal short offset;
    }

    internal struct DWRITE_COLOR_F
    {
        internal float r;

        internal float g;

        internal float b;

        internal float a;
    }

    /// <summary>
    /// The raw glyphRunDescription pointer is why this struct is declared unsafe. The struct holds
    /// the address, not a copy of the description.
    /// </summary>
    internal unsafe struct DWRITE_COLOR_GLYPH_RUN
    {
        internal DWRITE_GLYPH_RUN glyphRun;

        internal DWRITE_GLYPH_RUN_DESCRIPTION* glyphRunDescription;

        internal float baselineOriginX;

        internal float baselineOriginY;

        internal DWRITE_COLOR_F runColor;

        internal ushort paletteIndex;
    }

    /// <summary>
    /// Base is the first field, so this struct begins with the full DWRITE_COLOR_GLYPH_RUN layout
    /// and the two extra fields follow it. The same address can therefore be read as either struct.
    /// </summary>
    internal struct DWRITE_COLOR_GLYPH_RUN1
    {
        internal DWRITE_COLOR_GLYPH_RUN Base;

        internal DWRITE_GLYPH_IMAGE_FORMATS glyphImageFormat;

        internal DWRITE_MEASURING_MODE measuringMode;
    }

    internal enum DWRITE_CONTAINER_TYPE : int
    {
        DWRITE_CONTAINER_TYPE_UNKNOWN = 0,
        DWRITE_CONTAINER_TYPE_WOFF = 1,
        DWRITE_CONTAINER_TYPE_WOFF2 = 2,
    }

    internal enum DWRITE_FACTORY_TYPE : int
    {
        DWRITE_FACTORY_TYPE_SHARED = 0,
        DWRITE_FACTORY_TYPE_ISOLATED = 1,
    }

    /// <summary>
    /// Both members are 64-bit, so offsets and sizes beyond 4 GB fit.
    /// </summary>
    internal unsafe struct DWRITE_FILE_FRAGMENT
    {
        internal ulong fileOffset;

        internal ulong fragmentSize;
    }

    internal enum DWRITE_FLOW_DIRECTION : int
    {
        DWRITE_FLOW_DIRECTION_TOP_TO_BOTTOM = 0,
        DWRITE_FLOW_DIRECTION_BOTTOM_TO_TOP = 1,
        DWRITE_FLOW_DIRECTION_LEFT_TO_RIGHT = 2,
        DWRITE_FLOW_DIRECTION_RIGHT_TO_LEFT = 3,
    }

    /// <summary>
    /// OPENTYPE_COLLECTION and TRUETYPE_COLLECTION share the value 2, so a switch cannot have case
    /// labels for both, and converting 2 back to a name gives only one of them.
    /// </summary>
    internal enum DWRITE_FONT_FACE_TYPE : int
    {
        DWRITE_FONT_FACE_TYPE_CFF = 0,
        DWRITE_FONT_FACE_TYPE_TRUETYPE = 1,
        DWRITE_FONT_FACE_TYPE_OPENTYPE_COLLECTION = 2,
        DWRITE_FONT_FACE_TYPE_TYPE1 = 3,
        DWRITE_FONT_FACE_TYPE_VECTOR = 4,
        DWRITE_FONT_FACE_TYPE_BITMAP = 5,
        DWRITE_FONT_FACE_TYPE_UNKNOWN = 6,
        DWRITE_FONT_FACE_TYPE_RAW_CFF = 7,
        DWRITE_FONT_FACE_TYPE_TRUETYPE_COLLECTION = 2,
    }

    /// <summary>
    /// nameTag has a uint underlying type, so any 32-bit tag can be stored by casting, even one not
    /// listed in the enum.
    /// </summary>
    internal struct DWRITE_FONT_FEATURE
    {
        internal DWRITE_FONT_FEATURE_TAG nameTag;

        internal uint parameter;
    }

    /// <summary>
    /// Values are passed to native code as raw 32-bit integers, so each constant must stay
    /// bit-for-bit as written; changing one silently selects a different font feature.
    /// </summary>
    internal enum DWRITE_FONT_FEATURE_TAG : uint
    {
        DWRITE_FONT_FEATURE_TAG_ALTERNATIVE_FRACTIONS = 0x63726661,
        DWRITE_FONT_FEATURE_TAG_PETITE_CAPITALS_FROM_CAPITALS = 0x63703263,
        DWRITE_FONT_FEATURE_TAG_SMALL_CAPITALS_FROM_CAPITALS = 0x63733263,
        DWRITE_FONT_FEATURE_TAG_CONTEXTUAL_ALTERNATES = 0x746c6163,
        DWRITE_FONT_FEATURE_TAG_CASE_SENSITIVE_FORMS = 0x65736163,
        DWRITE_FONT_FEATURE_TAG_GLYPH_COMPOSITION_DECOMPOSITION = 0x706d6363,
        DWRITE_FONT_FEATURE_TAG_CONTEXTUAL_LIGATURES = 0x67696c63,
        DWRITE_FONT_FEATURE_TAG_CAPITAL_SPACING = 0x70737063,
        DWRITE_FONT_FEATURE_TAG_CONTEXTUAL_SWASH = 0x68777363,
        DWRITE_FONT_FEATURE_TAG_CURSIVE_POSITIONING = 0x73727563,
        DWRITE_FONT_FEATURE_TAG_DEFAULT = 0x746c6664,
        DWRITE_FONT_FEATURE_TAG_DISCRETIONARY_LIGATURES = 0x67696c64,
        DWRITE_FONT_FEATURE_TAG_EXPERT_FORMS = 0x74707865,
        DWRITE_FONT_FEATURE_TAG_FRACTIONS = 0x63617266,
        DWRITE_FONT_FEATURE_TAG_FULL_WIDTH = 0x64697766,
        DWRITE_FONT_FEATURE_TAG_HALF_FORMS = 0x666c6168,
        DWRITE_FONT_FEATURE_TAG_HALANT_FORMS = 0x6e6c6168,
        DWRITE_FONT_FEATURE_TAG_ALTERNATE_HALF_WIDTH = 0x746c6168,
        DWRITE_FONT_FEATURE_TAG_HISTORICAL_FORMS = 0x74736968,
        DWRITE_FONT_FEATURE_TAG_HORIZONTAL_KANA_ALTERNATES = 0x616e6b68,
        DWRITE_FONT_FEATURE_TAG_HISTORICAL_LIGATURES = 0x67696c68,
        DWRITE_FONT_FEATURE_TAG_HALF_WIDTH = 0x64697768,
        DWRITE_FONT_FEATURE_TAG_HOJO_KANJI_FORMS = 0x6f6a6f68,
        DWRITE_FONT_FEATURE_TAG_JIS04_FORMS = 0x3430706a,
        DWRITE_FONT_FEATURE_TAG_JIS78_FORMS = 0x3837706a,
        DWRITE_FONT_FEATURE_TAG_JIS83_FORMS = 0x3338706a,
        DWRITE_FONT_FEATURE_TAG_JIS90_FORMS = 0x3039706a,
        DWRITE_FONT_FEATURE_TAG_KERNING = 0x6e72656b,
        DWRITE_FONT_FEATURE_TAG_STANDARD_LIGATURES = 0x6167696c,
        DWRITE_FONT_FEATURE_TAG_LINING_FIGURES = 0x6d756e6c,
        DWRITE_FONT_FEATURE_TAG_LOCALIZED_FORMS = 0x6c636f6c,
        DWRITE_FONT_FEATURE_TAG_MARK_POSITIONING = 0x6b72616d,
        DWRITE_FONT_FEATURE_TAG_MATHEMATICAL_GREEK = 0x6b72676d,
        DWRITE_FONT_FEATURE_TAG_MARK_TO_MARK_POSITIONING = 0x6b6d6b6d,
        DWRITE_FONT_FEATURE_TAG_ALTERNATE_ANNOTATION_FORMS = 0x746c616e,
        DWRITE_FONT_FEATURE_TAG_NLC_KANJI_FORMS = 0x6b636c6e,
        DWRITE_FONT_FEATURE_TAG_OLD_STYLE_FIGURES = 0x6d756e6f,
        DWRITE_FONT_FEATURE_TAG_ORDINALS = 0x6e64726f,
        DWRITE_FONT_FEATURE_TAG_PROPORTIONAL_ALTERNATE_WIDTH = 0x746c6170,
        DWRITE_FONT_FEATURE_TAG_PETITE_CAPITALS = 0x70616370,
        DWRITE_FONT_FEATURE_TAG_PROPORTIONAL_FIGURES = 0x6d756e70,
        DWRITE_FONT_FEATURE_TAG_PROPORTIONAL_WIDTHS = 0x64697770,
        DWRITE_FONT_FEATURE_TAG_QUARTER_WIDTHS = 0x64697771,
        DWRITE_FONT_FEATURE_TAG_REQUIRED_LIGATURES = 0x67696c72,
        DWRITE_FONT_FEATURE_TAG_RUBY_NOTATION_FORMS = 0x79627572,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_ALTERNATES = 0x746c6173,
        DWRITE_FONT_FEATURE_TAG_SCIENTIFIC_INFERIORS = 0x666e6973,
        DWRITE_FONT_FEATURE_TAG_SMALL_CAPITALS = 0x70636d73,
        DWRITE_FONT_FEATURE_TAG_SIMPLIFIED_FORMS = 0x6c706d73,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_1 = 0x31307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_2 = 0x32307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_3 = 0x33307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_4 = 0x34307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_5 = 0x35307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_6 = 0x36307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_7 = 0x37307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_8 = 0x38307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_9 = 0x39307373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_10 = 0x30317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_11 = 0x31317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_12 = 0x32317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_13 = 0x33317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_14 = 0x34317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_15 = 0x35317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_16 = 0x36317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_17 = 0x37317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_18 = 0x38317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_19 = 0x39317373,
        DWRITE_FONT_FEATURE_TAG_STYLISTIC_SET_20 = 0x30327373,
        DWRITE_FONT_FEATURE_TAG_SUBSCRIPT = 0x73627573,
        DWRITE_FONT_FEATURE_TAG_SUPERSCRIPT = 0x73707573,
        DWRITE_FONT_FEATURE_TAG_SWASH = 0x68737773,
        DWRITE_FONT_FEATURE_TAG_TITLING = 0x6c746974,
        DWRITE_FONT_FEATURE_TAG_TRADITIONAL_NAME_FORMS = 0x6d616e74,
        DWRITE_FONT_FEATURE_TAG_TABULAR_FIGURES = 0x6d756e74,
        DWRITE_FONT_FEATURE_TAG_TRADITIONAL_FORMS = 0x64617274,
        DWRITE_FONT_FEATURE_TAG_THIRD_WIDTHS = 0x64697774,
        DWRITE_FONT_FEATURE_TAG_UNICASE = 0x63696e75,
        DWRITE_FONT_FEATURE_TAG_VERTICAL_WRITING = 0x74726576,
        DWRITE_FONT_FEATURE_TAG_VERTICAL_ALTERNATES_AND_ROTATION = 0x32747276,
        DWRITE_FONT_FEATURE_TAG_SLASHED_ZERO = 0x6f72657a,
    }
}
#pragma warning restore 169, 649
