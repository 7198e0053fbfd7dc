/*
 * Declares Media Foundation's general-purpose COM types: a store of values keyed by GUID, a byte
 * stream with blocking and callback-based reads and writes, and the callback and result pair that
 * the asynchronous calls use. For an asynchronous read, BeginRead takes a callback. The platform
 * later calls its Invoke with an IMFAsyncResult, which is handed back to EndRead to learn how many
 * bytes arrived. Members stay in native vtable order, so their order is part of the contract.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// Every key is passed as a Guid pointer, so callers pass the address of a local. A typed
    /// getter such as GetUINT32 fails when the key is missing or holds a different type, and the
    /// runtime throws that failure as an exception.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("2CD2D921-C447-44A7-A13C-4ADABFC247E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFAttributes
    {
        /// <summary>
        /// pValue is optional; with a null pointer the call only tests whether the key exists.
        /// </summary>
        unsafe void GetItem(Guid* guidKey, [Optional] PROPVARIANT* pValue);

        unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

        unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);

        unsafe void Compare(IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);

        unsafe void GetUINT32(Guid* guidKey, out uint punValue);

        unsafe void GetUINT64(Guid* guidKey, out ulong punValue);

        unsafe void GetDouble(Guid* guidKey, out double pfValue);

        unsafe void GetGUID(Guid* guidKey, out Guid pguidValue);

        /// <summary>
        /// The length leaves out the terminating null, but GetString's cchBufSize must count it, so
        /// a 5-character value needs a 6-character buffer.
        /// </summary>
        unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);

        unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);

        /// <summary>
        /// The store allocates the returned string here, as it does the blob from GetAllocatedBlob,
        /// and by COM convention the caller frees either one with CoTaskMemFree.
        /// </summary>
        unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

        unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

        unsafe void GetBlob(Guid* guidKey, byte* pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);

        unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

        /// <summary>
        /// riid selects which interface of the stored object is returned.
        /// </summary>
        unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

        unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);

        unsafe void DeleteItem(Guid* guidKey);

        void DeleteAllItems();

        unsafe void SetUINT32(Guid* guidKey, uint unValue);

        unsafe void SetUINT64(Guid* guidKey, ulong unValue);

        unsafe void SetDouble(Guid* guidKey, double fValue);

        unsafe void SetGUID(Guid* guidKey, Guid* guidValue);

        unsafe void SetString(Guid* guidKey, PCWSTR wszValue);

        unsafe void SetBlob(Guid* guidKey, byte* pBuf, uint cbBufSize);

        unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

        /// <summary>
        /// LockStore and UnlockStore must be paired, and other threads cannot reach the store while
        /// it is locked.
        /// </summary>
        void LockStore();

        void UnlockStore();

        void GetCount(out uint pcItems);

        /// <summary>
        /// Indexes run from 0 to one less than GetCount, so with 3 items index 2 is the last.
        /// </summary>
        unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT* pValue);

        void CopyAllItems(IMFAttributes pDest);
    }

    /// <summary>
    /// The buffers of BeginRead and BeginWrite are used after the call returns, so they are raw
    /// pointers to memory the caller keeps pinned until the matching End call.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("AD4C1B00-4BF7-422F-9175-756693D9130D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFByteStream
    {
        /// <summary>
        /// The capability flags come back as a raw uint, with no enum defined here.
        /// </summary>
        void GetCapabilities(out uint pdwCapabilities);

        void GetLength(out ulong pqwLength);

        void SetLength(ulong qwLength);

        void GetCurrentPosition(out ulong pqwPosition);

        void SetCurrentPosition(ulong qwPosition);

        unsafe void IsEndOfStream(BOOL* pfEndOfStream);

        /// <summary>
        /// SizeParamIndex = 1 makes the marshaler size the array from cb, so cb must not exceed the
        /// array length. [Out] copies the filled bytes back to the caller, and pcbRead may be
        /// smaller than cb.
        /// </summary>
        void Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pb, uint cb, out uint pcbRead);

        unsafe void BeginRead(byte* pb, uint cb, IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState);

        void EndRead(IMFAsyncResult pResult, out uint pcbRead);

        /// <summary>
        /// Without [Out] the array is only copied in, and pcbWritten reports how many bytes the
        /// stream took.
        /// </summary>
        void Write([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pb, uint cb, out uint pcbWritten);

        unsafe void BeginWrite(byte* pb, uint cb, IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState);

        void EndWrite(IMFAsyncResult pResult, out uint pcbWritten);

        /// <summary>
        /// The offset is signed and measured from SeekOrigin: at position 100, msoCurrent with -40
        /// moves to 60, and pqwCurrentPosition returns the new position.
        /// </summary>
        void Seek(MFBYTESTREAM_SEEK_ORIGIN SeekOrigin, long llSeekOffset, uint dwSeekFlags, out ulong pqwCurrentPosition);

        void Flush();

        void Close();
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("A27003CF-2354-4F2A-8D6A-AB7CFF15437E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFAsyncCallback
    {
        void GetParameters(out uint pdwFlags, out uint pdwQueue);

        void Invoke(IMFAsyncResult pAsyncResult);
    }

    /// <summary>
    /// GetStatus hands back the outcome of the operation as a value. GetStateNoAddRef returns the
    /// state without a reference of its own, so it stays a raw pointer that the runtime does not
    /// release.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows6.0.6000")]
    [ComImport]
    [Guid("AC6B7889-0740-4D51-8619-905994A55CC6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IMFAsyncResult
    {
        /// <summary>
        /// Unlike GetStateNoAddRef, this returns the state object with its own reference, which the
        /// runtime tracks.
        /// </summary>
        void GetState([MarshalAs(UnmanagedType.IUnknown)] out object ppunkState);

        [PreserveSig]
        HRESULT GetStatus();

        void SetStatus(HRESULT hrStatus);

        void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

        [PreserveSig]
        nint GetStateNoAddRef();
    }

    /// <summary>
    /// The values are not consecutive, so they cannot serve as an array index; GetItemType writes
    /// one of them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum MF_ATTRIBUTE_TYPE
    {
        MF_ATTRIBUTE_UINT32 = 19,
        MF_ATTRIBUTE_UINT64 = 21,
        MF_ATTRIBUTE_DOUBLE = 5,
        MF_ATTRIBUTE_GUID = 72,
        MF_ATTRIBUTE_STRING = 31,
        MF_ATTRIBUTE_BLOB = 4113,
        MF_ATTRIBUTE_IUNKNOWN = 13,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum MF_ATTRIBUTES_MATCH_TYPE
    {
        MF_ATTRIBUTES_MATCH_OUR_ITEMS = 0,
        MF_ATTRIBUTES_MATCH_THEIR_ITEMS = 1,
        MF_ATTRIBUTES_MATCH_ALL_ITEMS = 2,
        MF_ATTRIBUTES_MATCH_INTERSECTION = 3,
        MF_ATTRIBUTES_MATCH_SMALLER = 4,
    }

    /// <summary>
    /// Only the start of the stream and the current position are defined here as seek origins.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal enum MFBYTESTREAM_SEEK_ORIGIN
    {
        msoBegin = 0,
        msoCurrent = 1,
    }
}
