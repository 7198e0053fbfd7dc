/*
 * Receives a callback when fonts queued on a DirectWrite download queue finish downloading.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("B06FE5B9-43EC-4393-881B-DBE4DC72FDA7")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontDownloadListener
    {
        /// <summary>
        /// PreserveSig on a void method means no HRESULT goes back to the caller. downloadResult
        /// carries the outcome, and context is the object that was given to BeginDownload.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        void DownloadCompleted(global::Windows.Win32.Graphics.DirectWrite.IDWriteFontDownloadQueue downloadQueue, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object context, global::Windows.Win32.Foundation.HRESULT downloadResult);
    }
}
