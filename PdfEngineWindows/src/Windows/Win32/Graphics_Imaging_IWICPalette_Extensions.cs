/*
 * Lets callers use arrays and out variables with the palette interface instead of
 * pointer-and-count pairs. The array methods derive the element count from the array's length and
 * treat a null array as zero elements. The query methods pin the caller's out variable so the
 * interface writes its answer there directly.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_Imaging_IWICPalette_Extensions
{
    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.InitializeCustom(uint*, uint)" />
    internal static void InitializeCustom(this Windows.Win32.Graphics.Imaging.IWICPalette @this, uint[] pColors)
    {
        // The count is the full array length, so an array of 16 colours sends a count of 16.
        @this.InitializeCustom(pColors, (uint)(pColors is null ? 0 : pColors.Length));
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.GetType(Windows.Win32.Graphics.Imaging.WICBitmapPaletteType*)" />
    internal static unsafe void GetType(this Windows.Win32.Graphics.Imaging.IWICPalette @this, out Windows.Win32.Graphics.Imaging.WICBitmapPaletteType pePaletteType)
    {
        // Pinning the out variable gives the interface a pointer into the caller's own storage, so
        // the palette type is written there before the method returns.
        fixed (Windows.Win32.Graphics.Imaging.WICBitmapPaletteType* pePaletteType_1 = &pePaletteType)
        {
            @this.GetType(pePaletteType_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.GetColors(uint, uint*, out uint)" />
    internal static void GetColors(this Windows.Win32.Graphics.Imaging.IWICPalette @this, uint[] pColors, out uint pcActualColors)
    {
        // The array length is the capacity passed in, and pcActualColors reports how many entries
        // were filled; for example, a 256-slot array read from an 8-colour palette passes 256 and
        // would get back 8.
        @this.GetColors((uint)(pColors is null ? 0 : pColors.Length), pColors, out pcActualColors);
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.IsBlackWhite(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void IsBlackWhite(this Windows.Win32.Graphics.Imaging.IWICPalette @this, out Windows.Win32.Foundation.BOOL pfIsBlackWhite)
    {
        // The out variable is pinned the same way as in GetType, here for a BOOL result.
        fixed (Windows.Win32.Foundation.BOOL* pfIsBlackWhite_1 = &pfIsBlackWhite)
        {
            @this.IsBlackWhite(pfIsBlackWhite_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.IsGrayscale(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void IsGrayscale(this Windows.Win32.Graphics.Imaging.IWICPalette @this, out Windows.Win32.Foundation.BOOL pfIsGrayscale)
    {
        fixed (Windows.Win32.Foundation.BOOL* pfIsGrayscale_1 = &pfIsGrayscale)
        {
            @this.IsGrayscale(pfIsGrayscale_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICPalette.HasAlpha(Windows.Win32.Foundation.BOOL*)" />
    internal static unsafe void HasAlpha(this Windows.Win32.Graphics.Imaging.IWICPalette @this, out Windows.Win32.Foundation.BOOL pfHasAlpha)
    {
        fixed (Windows.Win32.Foundation.BOOL* pfHasAlpha_1 = &pfHasAlpha)
        {
            @this.HasAlpha(pfHasAlpha_1);
        }
    }
}
