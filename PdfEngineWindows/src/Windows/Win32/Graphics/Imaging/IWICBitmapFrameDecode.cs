/*
 * Declares the COM interop contract for one decoded frame from a WIC decoder. Beyond the inherited
 * pixel and size reads, a frame offers its own metadata, color contexts and thumbnail, which can
 * differ from the container-level values the decoder returns.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using static Windows.Win32.PInvoke;
#pragma warning disable IDE1006

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("3B16811B-6A43-4EC9-A813-3D930C13B940")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapFrameDecode : IWICBitmapSource
    {
        void GetSize(out uint puiWidth, out uint puiHeight);
        unsafe void GetPixelFormat(global::System.Guid* pPixelFormat);
        void GetResolution(out double pDpiX, out double pDpiY);
        void CopyPalette(IWICPalette? pIPalette);

        /// <summary>
        /// pbBuffer's length comes from cbBufferSize and must cover cbStride times the rows in the
        /// requested rectangle; for example, 3 rows of stride 64 need 192 bytes.
        /// </summary>
        new unsafe void CopyPixels(
            WICRect* prc,
            uint cbStride,
            uint cbBufferSize,
            [global::System.Runtime.InteropServices.Out]
            [global::System.Runtime.InteropServices.MarshalAs(
                global::System.Runtime.InteropServices.UnmanagedType.LPArray,
                SizeParamIndex = 2)]
            byte[] pbBuffer);

        void GetMetadataQueryReader(out IWICMetadataQueryReader ppIMetadataQueryReader);

        /// <summary>
        /// Same two-call pattern as the decoder's version: ask with cCount 0 for the count, then
        /// pass an array of that length.
        /// </summary>
        void GetColorContexts(
            uint cCount,
            [global::System.Runtime.InteropServices.In]
            [global::System.Runtime.InteropServices.Out]
            [global::System.Runtime.InteropServices.MarshalAs(
                global::System.Runtime.InteropServices.UnmanagedType.LPArray,
                SizeParamIndex = 0)]
            IWICColorContext?[]? ppIColorContexts,
            out uint pcActualCount);

        void GetThumbnail(out IWICBitmapSource ppIThumbnail);
    }
}
