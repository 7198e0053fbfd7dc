/*
 * Declares the COM interop contract for a WIC image encoder. Calls run in order: Initialize with
 * the output stream, optional container-wide settings, one CreateNewFrame per frame, then Commit
 * once every frame is committed.
 */
using System.Runtime.InteropServices;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using static Windows.Win32.PInvoke;
#pragma warning disable IDE1006

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("00000103-A8F2-4877-BA0A-FD2B6645FB94")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapEncoder
    {
        void Initialize(IStream? pIStream, WICBitmapEncoderCacheOption cacheOption);
        unsafe void GetContainerFormat(global::System.Guid* pguidContainerFormat);
        void GetEncoderInfo(out IWICBitmapEncoderInfo ppIEncoderInfo);

        void SetColorContexts(
            uint cCount,
            [global::System.Runtime.InteropServices.MarshalAs(
                global::System.Runtime.InteropServices.UnmanagedType.LPArray,
                SizeParamIndex = 0)]
            IWICColorContext?[]? ppIColorContext);

        void SetPalette(IWICPalette? pIPalette);
        void SetThumbnail(IWICBitmapSource? pIThumbnail);
        void SetPreview(IWICBitmapSource? pIPreview);

        /// <summary>
        /// ppIEncoderOptions is passed by ref and receives a property bag of encoder options, which
        /// the caller may edit and hand to the new frame's initialization.
        /// </summary>
        void CreateNewFrame(
            out IWICBitmapFrameEncode ppIFrameEncode,
            ref IPropertyBag2? ppIEncoderOptions);

        /// <summary>
        /// Finalizes the image into the stream; no further frames can be added afterwards.
        /// </summary>
        void Commit();
        void GetMetadataQueryWriter(out IWICMetadataQueryWriter ppIMetadataQueryWriter);
    }
}
