/*
 * Declares the COM interop contract for a WIC source that exposes a rectangle of another source;
 * Initialize must be called with the source and rectangle before the inherited reads return
 * pixels.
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
    [global::System.Runtime.InteropServices.Guid("E4FBCF03-223D-4E81-9333-D635556DD1B5")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapClipper : IWICBitmapSource
    {
        void GetSize(out uint puiWidth, out uint puiHeight);
        unsafe void GetPixelFormat(global::System.Guid* pPixelFormat);
        void GetResolution(out double pDpiX, out double pDpiY);
        void CopyPalette(IWICPalette? pIPalette);

        /// <summary>
        /// Redeclared with new so its slot follows the four inherited members above, matching the
        /// native layout.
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

        /// <summary>
        /// prc is a raw pointer to the clip rectangle, so the WICRect must stay fixed, or live on
        /// the stack, for the call.
        /// </summary>
        unsafe void Initialize(
            IWICBitmapSource pISource,
            WICRect* prc);
    }
}
