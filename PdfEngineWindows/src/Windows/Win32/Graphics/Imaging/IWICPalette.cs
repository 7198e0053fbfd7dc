/*
 * Declares the WIC palette, a list of colors filled from a predefined type, a custom array, an
 * existing bitmap or another palette. It is then queried for its colors and for whether it is
 * black and white, grayscale or has alpha.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("00000040-A8F2-4877-BA0A-FD2B6645FB94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICPalette
    {
        void InitializePredefined(WICBitmapPaletteType ePaletteType, BOOL fAddTransparentColor);

        /// <summary>
        /// Colors are 32-bit ARGB values, so 0xFFFF0000 is opaque red. SizeParamIndex = 1 makes
        /// cCount the array length.
        /// </summary>
        void InitializeCustom([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] uint[] pColors, uint cCount);

        void InitializeFromBitmap(IWICBitmapSource pISurface, uint cCount, BOOL fAddTransparentColor);

        void InitializeFromPalette(IWICPalette pIPalette);

        unsafe void GetType(WICBitmapPaletteType* pePaletteType);

        void GetColorCount(out uint pcCount);

        /// <summary>
        /// GetColors fills at most cCount entries and reports how many it wrote in pcActualColors.
        /// GetColorCount gives the size to allocate.
        /// </summary>
        void GetColors(uint cCount, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] pColors, out uint pcActualColors);

        unsafe void IsBlackWhite(BOOL* pfIsBlackWhite);

        unsafe void IsGrayscale(BOOL* pfIsGrayscale);

        unsafe void HasAlpha(BOOL* pfHasAlpha);
    }
}
