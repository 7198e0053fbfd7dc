/*
 * Declares the WIC factory, the entry point from which the other imaging objects are made. It
 * creates decoders from a file name, stream or handle, as well as encoders, converters, scalers,
 * clippers, flip-rotators, streams, color objects, palettes, bitmaps and metadata writers. The
 * methods follow the native slot order, so they must not be reordered. Each object it returns is a
 * COM reference the caller releases.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32.Graphics.Imaging
{
    /// <summary>
    /// The decoder and encoder constructors return their object: their last parameter is the
    /// retval in wincodec.idl. The other constructors keep it as an out parameter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("EC5EC8A9-C395-4314-9C77-54D7A935FF70")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICImagingFactory
    {
        /// <summary>
        /// pguidVendor may be null, so that no vendor is preferred. dwDesiredAccess is the access
        /// the file is opened with.
        /// </summary>
        unsafe IWICBitmapDecoder CreateDecoderFromFilename(PCWSTR wzFilename, [Optional] Guid* pguidVendor, GENERIC_ACCESS_RIGHTS dwDesiredAccess, WICDecodeOptions metadataOptions);

        unsafe IWICBitmapDecoder CreateDecoderFromStream(IStream pIStream, [Optional] Guid* pguidVendor, WICDecodeOptions metadataOptions);

        /// <summary>
        /// hFile is a native file handle carried as a pointer-sized unsigned integer.
        /// </summary>
        unsafe IWICBitmapDecoder CreateDecoderFromFileHandle(nuint hFile, [Optional] Guid* pguidVendor, WICDecodeOptions metadataOptions);

        unsafe void CreateComponentInfo(Guid* clsidComponent, out IWICComponentInfo ppIInfo);

        unsafe IWICBitmapDecoder CreateDecoder(Guid* guidContainerFormat, [Optional] Guid* pguidVendor);

        unsafe IWICBitmapEncoder CreateEncoder(Guid* guidContainerFormat, [Optional] Guid* pguidVendor);

        void CreatePalette(out IWICPalette ppIPalette);

        void CreateFormatConverter(out IWICFormatConverter ppIFormatConverter);

        void CreateBitmapScaler(out IWICBitmapScaler ppIBitmapScaler);

        void CreateBitmapClipper(out IWICBitmapClipper ppIBitmapClipper);

        void CreateBitmapFlipRotator(out IWICBitmapFlipRotator ppIBitmapFlipRotator);

        void CreateStream(out IWICStream ppIWICStream);

        void CreateColorContext(out IWICColorContext ppIWICColorContext);

        void CreateColorTransformer(out IWICColorTransform ppIWICColorTransform);

        unsafe void CreateBitmap(uint uiWidth, uint uiHeight, Guid* pixelFormat, WICBitmapCreateCacheOption option, out IWICBitmap ppIBitmap);

        void CreateBitmapFromSource(IWICBitmapSource pIBitmapSource, WICBitmapCreateCacheOption option, out IWICBitmap ppIBitmap);

        /// <summary>
        /// x, y, width and height select the region of the source that the new bitmap holds.
        /// </summary>
        void CreateBitmapFromSourceRect(IWICBitmapSource pIBitmapSource, uint x, uint y, uint width, uint height, out IWICBitmap ppIBitmap);

        /// <summary>
        /// cbStride is the byte length of one row and cbBufferSize the array length (SizeParamIndex
        /// = 4). A 200 by 100 bitmap of four-byte pixels has stride 800 and needs 80000 bytes.
        /// </summary>
        unsafe void CreateBitmapFromMemory(uint uiWidth, uint uiHeight, Guid* pixelFormat, uint cbStride, uint cbBufferSize, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] pbBuffer, out IWICBitmap ppIBitmap);

        /// <summary>
        /// options chooses whether the bitmap's alpha is used straight, treated as premultiplied or
        /// ignored.
        /// </summary>
        void CreateBitmapFromHBITMAP(HBITMAP hBitmap, HPALETTE hPalette, WICBitmapAlphaChannelOption options, out IWICBitmap ppIBitmap);

        void CreateBitmapFromHICON(HICON hIcon, out IWICBitmap ppIBitmap);

        /// <summary>
        /// componentTypes is a WICComponentType mask passed as uint. Decoders and encoders together
        /// are 1 | 2 = 3.
        /// </summary>
        void CreateComponentEnumerator(uint componentTypes, uint options, out IEnumUnknown ppIEnumUnknown);

        void CreateFastMetadataEncoderFromDecoder(IWICBitmapDecoder pIDecoder, out IWICFastMetadataEncoder ppIFastEncoder);

        void CreateFastMetadataEncoderFromFrameDecode(IWICBitmapFrameDecode pIFrameDecoder, out IWICFastMetadataEncoder ppIFastEncoder);

        /// <summary>
        /// guidMetadataFormat selects the metadata format the new writer produces, and pguidVendor
        /// may be null.
        /// </summary>
        unsafe void CreateQueryWriter(Guid* guidMetadataFormat, [Optional] Guid* pguidVendor, out IWICMetadataQueryWriter ppIQueryWriter);

        unsafe void CreateQueryWriterFromReader(IWICMetadataQueryReader pIQueryReader, [Optional] Guid* pguidVendor, out IWICMetadataQueryWriter ppIQueryWriter);
    }
}
