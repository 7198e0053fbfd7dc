/*
 * Declares the WIC metadata writer, which extends the reader. The four reader slots are redeclared
 * first, so the set and remove slots land where the native vtable has them.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("A721791A-0DEF-4D06-BD91-2118BF1DB10B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICMetadataQueryWriter : IWICMetadataQueryReader
    {
        new unsafe void GetContainerFormat(Guid* pguidContainerFormat);

        new void GetLocation(uint cchMaxLength, PWSTR wzNamespace, out uint pcchActualLength);

        new unsafe void GetMetadataByName(PCWSTR wzName, [Optional] PROPVARIANT* pvarValue);

        new void GetEnumerator(out IEnumString ppIEnumString);

        /// <summary>
        /// pvarValue is passed by read-only reference through in, so the method reads the caller's
        /// struct without changing it.
        /// </summary>
        void SetMetadataByName(PCWSTR wzName, in PROPVARIANT pvarValue);

        /// <summary>
        /// wzName is the same kind of query path the reader's GetMetadataByName takes.
        /// </summary>
        void RemoveMetadataByName(PCWSTR wzName);
    }
}
