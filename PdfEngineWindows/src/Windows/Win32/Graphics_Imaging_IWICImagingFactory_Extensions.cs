/*
 * Adapts the pointer-based methods of the imaging factory interface to managed-friendly
 * signatures, so callers can pass GUIDs by reference, buffers as arrays and native handles as
 * SafeHandle objects. Each method converts its arguments to raw form, makes one call to the
 * interface method of the same name and hands back its result or out value. GUIDs are pinned with
 * fixed only for the duration of that call. SafeHandle arguments have a reference added before the
 * call and released in a finally block, so neither a pin nor an added reference outlives the call.
 * The methods share no state and can be called in any order.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal static class Graphics_Imaging_IWICImagingFactory_Extensions
{
    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateDecoderFromStream(Windows.Win32.System.Com.IStream, System.Guid*, Windows.Win32.Graphics.Imaging.WICDecodeOptions)" />
    internal static unsafe Windows.Win32.Graphics.Imaging.IWICBitmapDecoder CreateDecoderFromStream(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, Windows.Win32.System.Com.IStream pIStream, in global::System.Guid pguidVendor, Windows.Win32.Graphics.Imaging.WICDecodeOptions metadataOptions)
    {
        // Pinning gives the in GUID a stable address that can be passed as a pointer; the pointer
        // is valid only inside this block, so it is not usable after the call returns.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        {
            return @this.CreateDecoderFromStream(pIStream, pguidVendor_1, metadataOptions);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateDecoderFromFileHandle(nuint, System.Guid*, Windows.Win32.Graphics.Imaging.WICDecodeOptions)" />
    internal static unsafe Windows.Win32.Graphics.Imaging.IWICBitmapDecoder CreateDecoderFromFileHandle(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, nuint hFile, in global::System.Guid pguidVendor, Windows.Win32.Graphics.Imaging.WICDecodeOptions metadataOptions)
    {
        // The GUID is pinned as in the stream overload, and hFile is forwarded unchanged as a
        // native-sized integer; this method neither closes nor wraps the file handle, so its
        // lifetime stays with the caller.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        {
            return @this.CreateDecoderFromFileHandle(hFile, pguidVendor_1, metadataOptions);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateComponentInfo(System.Guid*, out Windows.Win32.Graphics.Imaging.IWICComponentInfo)" />
    internal static unsafe void CreateComponentInfo(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, in global::System.Guid clsidComponent, out Windows.Win32.Graphics.Imaging.IWICComponentInfo ppIInfo)
    {
        // The component's class GUID is pinned for the call, and the interface writes the created
        // info object straight into the caller's out variable.
        fixed (global::System.Guid* clsidComponent_1 = &clsidComponent)
        {
            @this.CreateComponentInfo(clsidComponent_1, out ppIInfo);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateDecoder(System.Guid*, System.Guid*)" />
    internal static unsafe Windows.Win32.Graphics.Imaging.IWICBitmapDecoder CreateDecoder(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, in global::System.Guid guidContainerFormat, in global::System.Guid pguidVendor)
    {
        // Both GUIDs are pinned by stacked fixed statements; the pinning order does not matter,
        // but the call takes the container format first and the vendor second, the reverse of the
        // pin order.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        fixed (global::System.Guid* guidContainerFormat_1 = &guidContainerFormat)
        {
            return @this.CreateDecoder(guidContainerFormat_1, pguidVendor_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateEncoder(System.Guid*, System.Guid*)" />
    internal static unsafe Windows.Win32.Graphics.Imaging.IWICBitmapEncoder CreateEncoder(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, in global::System.Guid guidContainerFormat, in global::System.Guid pguidVendor)
    {
        // The two GUIDs are pinned the same way as in CreateDecoder, and the container format is
        // again passed first.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        fixed (global::System.Guid* guidContainerFormat_1 = &guidContainerFormat)
        {
            return @this.CreateEncoder(guidContainerFormat_1, pguidVendor_1);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateBitmap(uint, uint, System.Guid*, Windows.Win32.Graphics.Imaging.WICBitmapCreateCacheOption, out Windows.Win32.Graphics.Imaging.IWICBitmap)" />
    internal static unsafe void CreateBitmap(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, uint uiWidth, uint uiHeight, in global::System.Guid pixelFormat, Windows.Win32.Graphics.Imaging.WICBitmapCreateCacheOption option, out Windows.Win32.Graphics.Imaging.IWICBitmap ppIBitmap)
    {
        // Only the pixel format GUID needs pinning; width, height and cache option go through by
        // value, and the new bitmap lands in ppIBitmap.
        fixed (global::System.Guid* pixelFormat_1 = &pixelFormat)
        {
            @this.CreateBitmap(uiWidth, uiHeight, pixelFormat_1, option, out ppIBitmap);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateBitmapFromMemory(uint, uint, System.Guid*, uint, uint, byte*, out Windows.Win32.Graphics.Imaging.IWICBitmap)" />
    internal static unsafe void CreateBitmapFromMemory(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, uint uiWidth, uint uiHeight, in global::System.Guid pixelFormat, uint cbStride, byte[] pbBuffer, out Windows.Win32.Graphics.Imaging.IWICBitmap ppIBitmap)
    {
        fixed (global::System.Guid* pixelFormat_1 = &pixelFormat)
        {
            // The buffer size is taken from the whole array, so a 400-byte array for 10 rows at a
            // 40-byte stride sends 400, and a null array sends a size of 0.
            @this.CreateBitmapFromMemory(uiWidth, uiHeight, pixelFormat_1, cbStride, (uint)(pbBuffer is null ? 0 : pbBuffer.Length), pbBuffer, out ppIBitmap);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateBitmapFromHBITMAP(Windows.Win32.Graphics.Gdi.HBITMAP, Windows.Win32.Graphics.Gdi.HPALETTE, Windows.Win32.Graphics.Imaging.WICBitmapAlphaChannelOption, out Windows.Win32.Graphics.Imaging.IWICBitmap)" />
    internal static void CreateBitmapFromHBITMAP(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, global::System.Runtime.InteropServices.SafeHandle hBitmap, global::System.Runtime.InteropServices.SafeHandle hPalette, Windows.Win32.Graphics.Imaging.WICBitmapAlphaChannelOption options, out Windows.Win32.Graphics.Imaging.IWICBitmap ppIBitmap)
    {
        // These flags record whether DangerousAddRef actually took a reference, so the finally
        // block releases only the references that were acquired and keeps each handle's count
        // balanced.
        bool hBitmapAddRef = false;
        bool hPaletteAddRef = false;
        try
        {
            Windows.Win32.Graphics.Gdi.HBITMAP __hBitmap_local;
            if (hBitmap is not null)
            {
                // Adding a reference before reading the raw handle keeps the SafeHandle from being
                // closed elsewhere while the native call is still using it.
                hBitmap.DangerousAddRef(ref hBitmapAddRef);
                __hBitmap_local = (Windows.Win32.Graphics.Gdi.HBITMAP)(hBitmap.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hBitmap));
            }

            Windows.Win32.Graphics.Gdi.HPALETTE __hPalette_local;
            if (hPalette is not null)
            {
                hPalette.DangerousAddRef(ref hPaletteAddRef);
                __hPalette_local = (Windows.Win32.Graphics.Gdi.HPALETTE)(hPalette.DangerousGetHandle());
            }
            else
            {
                // This point can be reached after hBitmap already holds a reference, for example
                // when only hPalette is null; the finally block still releases hBitmap before the
                // exception leaves.
                throw new global::System.ArgumentNullException(nameof(hPalette));
            }

            // Both raw handles are valid here because their references are held until the finally
            // block runs.
            @this.CreateBitmapFromHBITMAP(__hBitmap_local, __hPalette_local, options, out ppIBitmap);
        }
        finally
        {
            // The finally block runs whether the call succeeded, threw, or an argument check
            // failed, and it undoes each reference in the same order it was added.
            if (hBitmapAddRef)
            {
                hBitmap.DangerousRelease();
            }

            if (hPaletteAddRef)
            {
                hPalette.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateBitmapFromHICON(Windows.Win32.UI.WindowsAndMessaging.HICON, out Windows.Win32.Graphics.Imaging.IWICBitmap)" />
    internal static void CreateBitmapFromHICON(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, global::System.Runtime.InteropServices.SafeHandle hIcon, out Windows.Win32.Graphics.Imaging.IWICBitmap ppIBitmap)
    {
        // This uses the same reference-counting pattern as CreateBitmapFromHBITMAP with a single
        // icon handle; a null icon throws before any reference is taken, so the finally block then
        // releases nothing.
        bool hIconAddRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HICON __hIcon_local;
            if (hIcon is not null)
            {
                hIcon.DangerousAddRef(ref hIconAddRef);
                __hIcon_local = (Windows.Win32.UI.WindowsAndMessaging.HICON)(hIcon.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hIcon));
            }

            @this.CreateBitmapFromHICON(__hIcon_local, out ppIBitmap);
        }
        finally
        {
            if (hIconAddRef)
            {
                hIcon.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateQueryWriter(System.Guid*, System.Guid*, out Windows.Win32.Graphics.Imaging.IWICMetadataQueryWriter)" />
    internal static unsafe void CreateQueryWriter(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, in global::System.Guid guidMetadataFormat, in global::System.Guid pguidVendor, out Windows.Win32.Graphics.Imaging.IWICMetadataQueryWriter ppIQueryWriter)
    {
        // The metadata format and vendor GUIDs are pinned together, and the new writer is returned
        // through ppIQueryWriter.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        fixed (global::System.Guid* guidMetadataFormat_1 = &guidMetadataFormat)
        {
            @this.CreateQueryWriter(guidMetadataFormat_1, pguidVendor_1, out ppIQueryWriter);
        }
    }

    /// <inheritdoc cref="Windows.Win32.Graphics.Imaging.IWICImagingFactory.CreateQueryWriterFromReader(Windows.Win32.Graphics.Imaging.IWICMetadataQueryReader, System.Guid*, out Windows.Win32.Graphics.Imaging.IWICMetadataQueryWriter)" />
    internal static unsafe void CreateQueryWriterFromReader(this Windows.Win32.Graphics.Imaging.IWICImagingFactory @this, Windows.Win32.Graphics.Imaging.IWICMetadataQueryReader pIQueryReader, in global::System.Guid pguidVendor, out Windows.Win32.Graphics.Imaging.IWICMetadataQueryWriter ppIQueryWriter)
    {
        // Only the vendor GUID is pinned; the reader interface is passed through as is.
        fixed (global::System.Guid* pguidVendor_1 = &pguidVendor)
        {
            @this.CreateQueryWriterFromReader(pIQueryReader, pguidVendor_1, out ppIQueryWriter);
        }
    }
}
