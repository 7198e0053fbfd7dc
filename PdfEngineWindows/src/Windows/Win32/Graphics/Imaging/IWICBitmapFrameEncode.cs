/*
 * Declares the COM slots for one frame of a WIC encoder, in the native order that interop calls
 * them by. A frame is set up with Initialize, then given its size, resolution, pixel format and
 * any palette, color contexts and thumbnail. It is then filled by WritePixels or WriteSource and
 * finished with Commit, while metadata goes through the query writer.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Graphics.Imaging
{
    /// <summary>
    /// SetPixelFormat may replace the requested format with the nearest one the encoder supports
    /// and writes that format back through the pointer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("00000105-A8F2-4877-BA0A-FD2B6645FB94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapFrameEncode
    {
        void Initialize(IPropertyBag2? pIEncoderOptions);

        void SetSize(uint uiWidth, uint uiHeight);

        void SetResolution(double dpiX, double dpiY);

        unsafe void SetPixelFormat(Guid* pPixelFormat);

        void SetColorContexts(uint cCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IWICColorContext[] ppIColorContext);

        void SetPalette(IWICPalette pIPalette);

        void SetThumbnail(IWICBitmapSource pIThumbnail);

        /// <summary>
        /// WritePixels takes lineCount rows of cbStride bytes each, and SizeParamIndex = 2 ties the
        /// array to cbBufferSize. For example, 10 rows of 300 four-byte pixels give a stride of
        /// 1200 and 12000 bytes.
        /// </summary>
        void WritePixels(uint lineCount, uint cbStride, uint cbBufferSize, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pbPixels);

        /// <summary>
        /// prc may be null, which writes the whole source.
        /// </summary>
        unsafe void WriteSource(IWICBitmapSource pIBitmapSource, [Optional] WICRect* prc);

        void Commit();

        void GetMetadataQueryWriter(out IWICMetadataQueryWriter ppIMetadataQueryWriter);
    }
}
