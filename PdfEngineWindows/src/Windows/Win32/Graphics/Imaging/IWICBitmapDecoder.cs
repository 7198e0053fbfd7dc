/*
 * Declares the COM interop contract for a WIC image decoder. A caller initializes it with a
 * stream, then reads container-level data or asks for a frame count and fetches frames by index.
 * Each frame comes back as an IWICBitmapFrameDecode.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.System.Com;
using static Windows.Win32.PInvoke;
#pragma warning disable IDE1006

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("9EDDE9E7-8DEE-47EA-99DF-E6FAF2ED44BF")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapDecoder
    {
        void QueryCapability(IStream? pIStream, out uint pdwCapability);
        /// <summary>
        /// Must precede frame and metadata calls; cacheOptions controls when the decoder reads the
        /// stream.
        /// </summary>
        void Initialize(IStream? pIStream, WICDecodeOptions cacheOptions);
        unsafe void GetContainerFormat(global::System.Guid* pguidContainerFormat);
        void GetDecoderInfo(out IWICBitmapDecoderInfo ppIDecoderInfo);
        void CopyPalette(IWICPalette? pIPalette);
        void GetMetadataQueryReader(out IWICMetadataQueryReader ppIMetadataQueryReader);
        void GetPreview(out IWICBitmapSource ppIBitmapSource);

        /// <summary>
        /// SizeParamIndex = 0 takes cCount as the array length; a call with cCount 0 and a null
        /// array returns the number of contexts in pcActualCount.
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
        void GetFrameCount(out uint pCount);
        /// <summary>
        /// index runs from 0 to one less than the value GetFrameCount returns.
        /// </summary>
        void GetFrame(uint index, out IWICBitmapFrameDecode ppIBitmapFrame);
    }
}
