/*
 * Declares the COM interop contract for describing a WIC encoder: the same registration queries as
 * a decoder description, plus a factory for the encoder. Members inherited from the component and
 * codec interfaces are redeclared with new, in their native order, because a ComImport interface's
 * vtable is built only from what it declares itself.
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
    [global::System.Runtime.InteropServices.Guid("94C9B4EE-A09F-4F92-8A1E-4A9BCE7E76FB")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapEncoderInfo : IWICComponentInfo, IWICBitmapCodecInfo
    {
        new unsafe void GetComponentType(WICComponentType* pType);
        /// <summary>
        /// Pointer parameters such as pclsid must point to writable memory, usually a local Guid
        /// whose address is taken in an unsafe or fixed context.
        /// </summary>
        new unsafe void GetCLSID(global::System.Guid* pclsid);
        new void GetSigningStatus(out uint pStatus);
        new void GetAuthor(uint cchAuthor, PWSTR wzAuthor, out uint pcchActual);
        new unsafe void GetVendorGUID(global::System.Guid* pguidVendor);
        new void GetVersion(uint cchVersion, PWSTR wzVersion, out uint pcchActual);
        new void GetSpecVersion(uint cchSpecVersion, PWSTR wzSpecVersion, out uint pcchActual);
        new void GetFriendlyName(uint cchFriendlyName, PWSTR wzFriendlyName, out uint pcchActual);
        new unsafe void GetContainerFormat(global::System.Guid* pguidContainerFormat);
        new unsafe void GetPixelFormats(uint cFormats, global::System.Guid* pguidPixelFormats, out uint pcActual);
        new void GetColorManagementVersion(uint cchColorManagementVersion, PWSTR wzColorManagementVersion, out uint pcchActual);
        new void GetDeviceManufacturer(uint cchDeviceManufacturer, PWSTR wzDeviceManufacturer, out uint pcchActual);
        new void GetDeviceModels(uint cchDeviceModels, PWSTR wzDeviceModels, out uint pcchActual);
        new void GetMimeTypes(uint cchMimeTypes, PWSTR wzMimeTypes, out uint pcchActual);
        new void GetFileExtensions(uint cchFileExtensions, PWSTR wzFileExtensions, out uint pcchActual);
        /// <summary>
        /// Capability checks write a BOOL through the pointer rather than returning it, because the
        /// void return is taken by the mapping of HRESULTs to exceptions.
        /// </summary>
        new unsafe void DoesSupportAnimation(BOOL* pfSupportAnimation);
        new unsafe void DoesSupportChromakey(BOOL* pfSupportChromakey);
        new unsafe void DoesSupportLossless(BOOL* pfSupportLossless);
        new unsafe void DoesSupportMultiframe(BOOL* pfSupportMultiframe);
        new unsafe void MatchesMimeType(PCWSTR wzMimeType, BOOL* pfMatches);
        /// <summary>
        /// The encoder returned is uninitialized; Initialize with a stream comes next.
        /// </summary>
        void CreateInstance(out IWICBitmapEncoder ppIBitmapEncoder);
    }
}
