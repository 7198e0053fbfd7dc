#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Imaging
{
    /// <summary>
    /// The data pointer stays valid only until the lock is released; the bitmap cannot be locked
    /// again meanwhile.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("00000123-A8F2-4877-BA0A-FD2B6645FB94")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapLock
    {
        void GetSize(out uint puiWidth, out uint puiHeight);

        void GetStride(out uint pcbStride);

        unsafe void GetDataPointer(out uint pcbBufferSize, byte** ppbData);

        unsafe void GetPixelFormat(Guid* pPixelFormat);
    }
}
