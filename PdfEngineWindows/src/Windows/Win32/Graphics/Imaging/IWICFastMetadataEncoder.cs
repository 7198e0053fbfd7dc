/*
 * Declares the WIC interface that edits an image's metadata in place: values are set through the
 * query writer and saved by Commit.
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
    [Guid("B84E2C09-78C9-4AC4-8BD3-524AE1663A2F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICFastMetadataEncoder
    {
        /// <summary>
        /// Changes made through the writer are not saved until Commit runs.
        /// </summary>
        void Commit();

        void GetMetadataQueryWriter(out IWICMetadataQueryWriter ppIMetadataQueryWriter);
    }
}
