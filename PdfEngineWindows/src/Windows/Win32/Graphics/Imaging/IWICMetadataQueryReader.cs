/*
 * Declares the WIC reader that looks up image metadata by a query path string. It also gives its
 * container format and location and enumerates the names it holds.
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
    [Guid("30989668-E1C9-4597-B395-458EEDB808DF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICMetadataQueryReader
    {
        unsafe void GetContainerFormat(Guid* pguidContainerFormat);

        void GetLocation(uint cchMaxLength, PWSTR wzNamespace, out uint pcchActualLength);

        /// <summary>
        /// pvarValue may be null. When given, it receives a PROPVARIANT that the caller must clear
        /// with PropVariantClear.
        /// </summary>
        unsafe void GetMetadataByName(PCWSTR wzName, [Optional] PROPVARIANT* pvarValue);

        void GetEnumerator(out IEnumString ppIEnumString);
    }
}
