/*
 * Declares the WIC color transform, a bitmap source whose pixels are another source converted
 * between two color contexts. The inherited source slots are redeclared first to keep the native
 * vtable order.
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
    [Guid("B66F034F-D0E2-40AB-B436-6DE39E321A94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICColorTransform : IWICBitmapSource
    {
        new void GetSize(out uint puiWidth, out uint puiHeight);

        new unsafe void GetPixelFormat(Guid* pPixelFormat);

        new void GetResolution(out double pDpiX, out double pDpiY);

        new void CopyPalette(IWICPalette? pIPalette);

        new unsafe void CopyPixels([Optional] WICRect* prc, uint cbStride, uint cbBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pbBuffer);

        /// <summary>
        /// Initialize fixes the input source, its profile, the output profile and the output pixel
        /// format read through pixelFmtDest. It must run before the source methods above are used.
        /// </summary>
        unsafe void Initialize(IWICBitmapSource pIBitmapSource, IWICColorContext pIContextSource, IWICColorContext pIContextDest, Guid* pixelFmtDest);
    }
}
