#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Dxgi
{
    /// <summary>
    /// Root of the DXGI objects: private data is keyed by a GUID, and GetParent asks for the parent
    /// object by interface ID.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("AEC22FB8-76F3-4639-9BE0-28EB43A67A2E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDXGIObject
    {
        unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

        unsafe void SetPrivateDataInterface(Guid* Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

        unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

        unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);
    }

    /// <summary>
    /// The four IDXGIObject slots are redeclared with new, in native order, ahead of GetDevice,
    /// because classic COM interop does not lay out base slots itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("3D3E0379-F9DE-4D58-BB6C-18D62992F1A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDXGIDeviceSubObject : IDXGIObject
    {
        new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

        new unsafe void SetPrivateDataInterface(Guid* Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

        new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

        new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

        unsafe void GetDevice(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppDevice);
    }

    /// <summary>
    /// A 2D image in memory. Map gives CPU access until Unmap; the GPU cannot use the surface in
    /// between.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("CAFCB56C-6AC3-4889-BF47-9E23BBD260EC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDXGISurface : IDXGIDeviceSubObject
    {
        new unsafe void SetPrivateData(Guid* Name, uint DataSize, void* pData);

        new unsafe void SetPrivateDataInterface(Guid* Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

        new unsafe void GetPrivateData(Guid* Name, ref uint pDataSize, void* pData);

        new unsafe void GetParent(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

        new unsafe void GetDevice(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppDevice);

        unsafe void GetDesc(DXGI_SURFACE_DESC* pDesc);

        unsafe void Map(DXGI_MAPPED_RECT* pLockedRect, DXGI_MAP_FLAGS MapFlags);

        void Unmap();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct DXGI_SURFACE_DESC
    {
        internal uint Width;

        internal uint Height;

        internal DXGI_FORMAT Format;

        internal DXGI_SAMPLE_DESC SampleDesc;
    }

    /// <summary>Pitch is the byte length of one row, which can exceed the visible width.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal unsafe partial struct DXGI_MAPPED_RECT
    {
        internal int Pitch;

        internal byte* pBits;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [Flags]
    internal enum DXGI_MAP_FLAGS : uint
    {
        DXGI_MAP_READ = 0x00000001,

        DXGI_MAP_WRITE = 0x00000002,

        DXGI_MAP_DISCARD = 0x00000004,
    }
}
