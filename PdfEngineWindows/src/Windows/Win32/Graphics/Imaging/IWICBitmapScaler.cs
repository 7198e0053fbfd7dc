/*
 * Declares the WIC scaler, a bitmap source that resizes another source. Its five inherited source
 * slots are redeclared first, so its own Initialize lands where the native vtable has it.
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
    [Guid("00000302-A8F2-4877-BA0A-FD2B6645FB94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapScaler : IWICBitmapSource
    {
        new void GetSize(out uint puiWidth, out uint puiHeight);

        new unsafe void GetPixelFormat(Guid* pPixelFormat);

        new void GetResolution(out double pDpiX, out double pDpiY);

        new void CopyPalette(IWICPalette? pIPalette);

        new unsafe void CopyPixels([Optional] WICRect* prc, uint cbStride, uint cbBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pbBuffer);

        /// <summary>
        /// Initialize binds pISource and the output size. GetSize and CopyPixels then describe the
        /// scaled image, for example 800 by 600 reduced to 400 by 300.
        /// </summary>
        void Initialize(IWICBitmapSource pISource, uint uiWidth, uint uiHeight, WICBitmapInterpolationMode mode);
    }
}
