/*
 * Declares the COM interop contract for describing a WIC decoder: codec registration data, the
 * byte patterns that identify its format, and a factory for the decoder itself. Every inherited
 * member is repeated with new, first the eight component methods and then the twelve codec
 * methods. This is needed because the runtime builds a ComImport vtable only from the interface's
 * own declared members, so moving any line shifts every later slot.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using static Windows.Win32.PInvoke;
#pragma warning disable IDE1006

namespace Windows.Win32.Graphics.Imaging
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("D8CD007F-D08F-4191-9BFC-236EA7F0E4B5")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICBitmapDecoderInfo : IWICComponentInfo, IWICBitmapCodecInfo
    {
        new unsafe void GetComponentType(WICComponentType* pType);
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
        new unsafe void DoesSupportAnimation(BOOL* pfSupportAnimation);
        new unsafe void DoesSupportChromakey(BOOL* pfSupportChromakey);
        new unsafe void DoesSupportLossless(BOOL* pfSupportLossless);
        new unsafe void DoesSupportMultiframe(BOOL* pfSupportMultiframe);
        new unsafe void MatchesMimeType(PCWSTR wzMimeType, BOOL* pfMatches);

        /// <summary>
        /// Called first with cbSizePatterns 0 and null pointers to get the byte size in
        /// pcbPatternsActual, then again with a buffer of that size; pcPatterns, when given,
        /// receives the pattern count.
        /// </summary>
        unsafe void GetPatterns(
            uint cbSizePatterns,
            [global::System.Runtime.InteropServices.Optional]
            WICBitmapPattern* pPatterns,
            [global::System.Runtime.InteropServices.Optional]
            uint* pcPatterns,
            out uint pcbPatternsActual);

        /// <summary>
        /// Tests the stream against the registered patterns and writes the result through
        /// pfMatches.
        /// </summary>
        unsafe void MatchesPattern(IStream? pIStream, BOOL* pfMatches);
        /// <summary>
        /// Yields a new decoder that still needs Initialize with a stream before use.
        /// </summary>
        void CreateInstance(out IWICBitmapDecoder ppIBitmapDecoder);
    }
}
