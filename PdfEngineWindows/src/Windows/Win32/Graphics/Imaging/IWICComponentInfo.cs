/*
 * Declares the WIC interface that describes a registered codec or other component: its kind, class
 * ID, vendor, signing status and text fields.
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
    [Guid("23BC3F0A-698B-4357-886B-F24D50671334")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICComponentInfo
    {
        unsafe void GetComponentType(WICComponentType* pType);

        unsafe void GetCLSID(Guid* pclsid);

        void GetSigningStatus(out uint pStatus);

        /// <summary>
        /// Each text getter writes into a caller buffer with the given character capacity and
        /// reports the needed length in pcchActual. A first call with capacity 0 learns how big the
        /// buffer must be.
        /// </summary>
        void GetAuthor(uint cchAuthor, PWSTR wzAuthor, out uint pcchActual);

        unsafe void GetVendorGUID(Guid* pguidVendor);

        void GetVersion(uint cchVersion, PWSTR wzVersion, out uint pcchActual);

        void GetSpecVersion(uint cchSpecVersion, PWSTR wzSpecVersion, out uint pcchActual);

        void GetFriendlyName(uint cchFriendlyName, PWSTR wzFriendlyName, out uint pcchActual);
    }
}
