/*
 * Declares the COM interop contract for reading a WIC codec's registration data: generic component
 * fields, then container and pixel formats, text lists and capability flags. A ComImport interface
 * lays out its vtable only from its own members, so the inherited component methods are repeated
 * with new ahead of the codec ones. Each void method raises an exception when the native call
 * returns a failing HRESULT.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using static Windows.Win32.PInvoke;
#pragma warning disable IDE1006

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("E87A44C4-B76E-4C47-8B09-298EB12A2714")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapCodecInfo : IWICComponentInfo
    {
        new unsafe void GetComponentType(WICComponentType* pType);
        new unsafe void GetCLSID(global::System.Guid* pclsid);
        new void GetSigningStatus(out uint pStatus);
        /// <summary>
        /// Text getters take a buffer length in characters and a PWSTR; passing 0 and a null buffer
        /// reports the required length, terminator included, in pcchActual, so callers usually call
        /// twice.
        /// </summary>
        new void GetAuthor(uint cchAuthor, PWSTR wzAuthor, out uint pcchActual);
        new unsafe void GetVendorGUID(global::System.Guid* pguidVendor);
        new void GetVersion(uint cchVersion, PWSTR wzVersion, out uint pcchActual);
        new void GetSpecVersion(uint cchSpecVersion, PWSTR wzSpecVersion, out uint pcchActual);
        new void GetFriendlyName(uint cchFriendlyName, PWSTR wzFriendlyName, out uint pcchActual);
        unsafe void GetContainerFormat(global::System.Guid* pguidContainerFormat);
        /// <summary>
        /// Works like the text getters but counts GUIDs: pguidPixelFormats must hold cFormats
        /// entries.
        /// </summary>
        unsafe void GetPixelFormats(uint cFormats, global::System.Guid* pguidPixelFormats, out uint pcActual);
        void GetColorManagementVersion(uint cchColorManagementVersion, PWSTR wzColorManagementVersion, out uint pcchActual);
        void GetDeviceManufacturer(uint cchDeviceManufacturer, PWSTR wzDeviceManufacturer, out uint pcchActual);
        void GetDeviceModels(uint cchDeviceModels, PWSTR wzDeviceModels, out uint pcchActual);
        void GetMimeTypes(uint cchMimeTypes, PWSTR wzMimeTypes, out uint pcchActual);
        void GetFileExtensions(uint cchFileExtensions, PWSTR wzFileExtensions, out uint pcchActual);
        /// <summary>
        /// Each flag is written through the BOOL pointer; nonzero means supported.
        /// </summary>
        unsafe void DoesSupportAnimation(BOOL* pfSupportAnimation);
        unsafe void DoesSupportChromakey(BOOL* pfSupportChromakey);
        unsafe void DoesSupportLossless(BOOL* pfSupportLossless);
        unsafe void DoesSupportMultiframe(BOOL* pfSupportMultiframe);
        unsafe void MatchesMimeType(PCWSTR wzMimeType, BOOL* pfMatches);
    }
}
