/*
 * Declares the plain WIC structs and enums used by the imaging interfaces: a signed pixel
 * rectangle, a byte pattern for recognizing file formats, and option sets for caching, palettes,
 * alpha, decoding, encoding, transforms, component kinds, dithering, locking, interpolation and
 * color contexts. The numbers are the native values and pass through interop unchanged, so they
 * must not be renumbered.
 */
#pragma warning disable

using System;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct WICRect
    {
        /// <summary>
        /// X and Y are the top-left corner in pixels, and Width and Height extend right and down
        /// from it.
        /// </summary>
        internal int X;

        internal int Y;

        internal int Width;

        internal int Height;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct WICBitmapPattern
    {
        internal ulong Position;

        internal uint Length;

        /// <summary>
        /// Pattern and Mask each point to Length bytes. Only the pointers are stored, so the bytes
        /// must stay alive while the struct is in use.
        /// </summary>
        internal byte* Pattern;

        internal byte* Mask;

        internal BOOL EndOfStream;
    }

    /// <summary>
    /// Chooses when a bitmap's pixels are held in memory: never, on first access, or at creation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapCreateCacheOption
    {
        WICBitmapNoCache = 0,
        WICBitmapCacheOnDemand = 1,
        WICBitmapCacheOnLoad = 2,
    }

    /// <summary>
    /// The fixed types name a palette by its color count, for example FixedGray16 for 16 grays.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapPaletteType
    {
        WICBitmapPaletteTypeCustom = 0,
        WICBitmapPaletteTypeMedianCut = 1,
        WICBitmapPaletteTypeFixedBW = 2,
        WICBitmapPaletteTypeFixedHalftone8 = 3,
        WICBitmapPaletteTypeFixedHalftone27 = 4,
        WICBitmapPaletteTypeFixedHalftone64 = 5,
        WICBitmapPaletteTypeFixedHalftone125 = 6,
        WICBitmapPaletteTypeFixedHalftone216 = 7,
        /// <summary>
        /// Shares the value 7 with FixedHalftone216, so both names stand for one palette, and
        /// ToString of 7 may give either name.
        /// </summary>
        WICBitmapPaletteTypeFixedWebPalette = 7,
        WICBitmapPaletteTypeFixedHalftone252 = 8,
        WICBitmapPaletteTypeFixedHalftone256 = 9,
        WICBitmapPaletteTypeFixedGray4 = 10,
        WICBitmapPaletteTypeFixedGray16 = 11,
        WICBitmapPaletteTypeFixedGray256 = 12,
    }

    /// <summary>
    /// Matches the options parameter of CreateBitmapFromHBITMAP.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapAlphaChannelOption
    {
        WICBitmapUseAlpha = 0,
        WICBitmapUsePremultipliedAlpha = 1,
        WICBitmapIgnoreAlpha = 2,
    }

    /// <summary>
    /// Chooses whether a decoder reads metadata when first asked for it or when the image is
    /// opened.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICDecodeOptions
    {
        WICDecodeMetadataCacheOnDemand = 0,
        WICDecodeMetadataCacheOnLoad = 1,
    }

    /// <summary>
    /// Chooses where an encoder keeps its output before it is written: in memory, in a temporary
    /// file, or not at all.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapEncoderCacheOption
    {
        WICBitmapEncoderCacheInMemory = 0,
        WICBitmapEncoderCacheTempFile = 1,
        WICBitmapEncoderNoCache = 2,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [Flags]
    internal enum WICBitmapTransformOptions
    {
        /// <summary>
        /// The low two bits choose the rotation and the flips are separate bits, so Rotate90 |
        /// FlipHorizontal is 1 | 8 = 9.
        /// </summary>
        WICBitmapTransformRotate0 = 0,
        WICBitmapTransformRotate90 = 1,
        WICBitmapTransformRotate180 = 2,
        WICBitmapTransformRotate270 = 3,
        WICBitmapTransformFlipHorizontal = 8,
        WICBitmapTransformFlipVertical = 16,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [Flags]
    internal enum WICComponentType
    {
        WICDecoder = 1,
        WICEncoder = 2,
        WICPixelFormatConverter = 4,
        WICMetadataReader = 8,
        WICMetadataWriter = 16,
        WICPixelFormat = 32,
        /// <summary>
        /// 63 is 1 + 2 + 4 + 8 + 16 + 32, which is every kind above at once.
        /// </summary>
        WICAllComponents = 63,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapDitherType
    {
        WICBitmapDitherTypeNone = 0,
        /// <summary>
        /// Solid shares 0 with None, so both names mean no dithering.
        /// </summary>
        WICBitmapDitherTypeSolid = 0,
        WICBitmapDitherTypeOrdered4x4 = 1,
        WICBitmapDitherTypeOrdered8x8 = 2,
        WICBitmapDitherTypeOrdered16x16 = 3,
        WICBitmapDitherTypeSpiral4x4 = 4,
        WICBitmapDitherTypeSpiral8x8 = 5,
        WICBitmapDitherTypeDualSpiral4x4 = 6,
        WICBitmapDitherTypeDualSpiral8x8 = 7,
        WICBitmapDitherTypeErrorDiffusion = 8,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [Flags]
    internal enum WICBitmapLockFlags
    {
        /// <summary>
        /// Read and write combine to 3 for a lock that allows both.
        /// </summary>
        WICBitmapLockRead = 1,
        WICBitmapLockWrite = 2,
    }

    /// <summary>
    /// Chooses the resampling filter, as passed to IWICBitmapScaler.Initialize.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICBitmapInterpolationMode
    {
        WICBitmapInterpolationModeNearestNeighbor = 0,
        WICBitmapInterpolationModeLinear = 1,
        WICBitmapInterpolationModeCubic = 2,
        WICBitmapInterpolationModeFant = 3,
        WICBitmapInterpolationModeHighQualityCubic = 4,
    }

    /// <summary>
    /// Reported by IWICColorContext.GetType: nothing loaded yet, a profile, or an EXIF color space.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum WICColorContextType
    {
        WICColorContextUninitialized = 0,
        WICColorContextProfile = 1,
        WICColorContextExifColorSpace = 2,
    }
}
