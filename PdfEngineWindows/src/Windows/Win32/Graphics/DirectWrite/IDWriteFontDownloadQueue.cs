/*
 * Manages pending font downloads. Listeners register for completion callbacks, BeginDownload
 * starts fetching the queued fonts and CancelDownload stops them.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("B71E6052-5AEA-4FA3-832E-F60D431F7E91")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontDownloadQueue
    {
        /// <summary>
        /// Keep the returned token, because RemoveListener needs that exact value to unregister the
        /// listener.
        /// </summary>
        void AddListener(IDWriteFontDownloadListener listener, out uint token);
        void RemoveListener(uint token);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsEmpty();
        /// <summary>
        /// context is passed through to each listener's DownloadCompleted, so callbacks can be
        /// matched to requests.
        /// </summary>
        void BeginDownload([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object context);
        void CancelDownload();
        /// <summary>
        /// Compare this with an earlier value to tell whether the queue changed in between.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        ulong GetGenerationCount();
    }
}
