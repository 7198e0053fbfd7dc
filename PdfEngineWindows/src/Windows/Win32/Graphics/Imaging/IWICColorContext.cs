/*
 * Declares the WIC color context, which holds a color profile loaded from a file or memory, or an
 * EXIF color space number. GetType tells which of these it holds.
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
    [Guid("3C613A02-34B2-44EA-9A7C-45AEA9C6FD6D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICColorContext
    {
        void InitializeFromFilename(PCWSTR wzFilename);

        void InitializeFromMemory([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pbBuffer, uint cbBufferSize);

        void InitializeFromExifColorSpace(uint value);

        unsafe void GetType(WICColorContextType* pType);

        /// <summary>
        /// pbBuffer may be null. pcbActual reports the profile size, so a first call with zero and
        /// null learns how much to allocate for a second call.
        /// </summary>
        void GetProfileBytes(uint cbBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[]? pbBuffer, out uint pcbActual);

        void GetExifColorSpace(out uint pValue);
    }
}
