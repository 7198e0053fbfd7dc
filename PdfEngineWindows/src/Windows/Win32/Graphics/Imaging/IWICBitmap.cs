/*
 * Declares a COM interop view of a WIC bitmap whose pixels can be copied or locked and whose
 * palette and resolution can be set. The runtime binds each method to a vtable slot by declaration
 * order, so the inherited source methods come first and must keep their order.
 */
namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("00000121-A8F2-4877-BA0A-FD2B6645FB94")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmap : IWICBitmapSource
    {
        void GetSize(out uint puiWidth, out uint puiHeight);
        unsafe void GetPixelFormat(global::System.Guid* pPixelFormat);
        void GetResolution(out double pDpiX, out double pDpiY);
        void CopyPalette(IWICPalette? pIPalette);

        /// <summary>
        /// SizeParamIndex = 2 makes the marshaler take cbBufferSize as pbBuffer's element count;
        /// for a 10-pixel row at 4 bytes per pixel, cbStride is 40 and five rows need 200.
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

        unsafe void Lock(
            WICRect* prcLock,
            uint flags,
            out IWICBitmapLock ppILock);

        void SetPalette(IWICPalette? pIPalette);
        void SetResolution(double dpiX, double dpiY);
    }
}
