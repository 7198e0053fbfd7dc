/*
 * Declares the COM interop contract for a WIC source that flips or rotates another source. It is
 * initialized once with a source and a transform option and is then read through the inherited
 * methods.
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
    [global::System.Runtime.InteropServices.Guid("5009834F-2D6A-41CE-9E1B-17C5AFF7A782")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapFlipRotator : IWICBitmapSource
    {
        /// <summary>
        /// After a 90 or 270 degree rotation these reads report swapped dimensions, so a 300 by 200
        /// source reads as 200 by 300.
        /// </summary>
        void GetSize(out uint puiWidth, out uint puiHeight);
        unsafe void GetPixelFormat(global::System.Guid* pPixelFormat);
        void GetResolution(out double pDpiX, out double pDpiY);
        void CopyPalette(IWICPalette? pIPalette);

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
        /// options is a WICBitmapTransformOptions value selecting the rotation and flip.
        /// </summary>
        void Initialize(
            IWICBitmapSource pISource,
            WICBitmapTransformOptions options);
    }
}
