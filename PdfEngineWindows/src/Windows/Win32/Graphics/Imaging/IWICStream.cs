/*
 * Declares the WIC stream, an IStream that WIC decoders and encoders read and write. It must first
 * be bound, through one of its four Initialize methods, to another stream, a file, a memory block
 * or a region of another stream.
 */
#pragma warning disable

using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Graphics.Imaging
{
    /// <summary>
    /// The eleven ISequentialStream and IStream slots come first, redeclared with new. The memory
    /// given to InitializeFromMemory is used in place, so it must outlive the stream.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [SupportedOSPlatform("windows5.1.2600")]
    [ComImport]
    [Guid("135FF860-22B7-4DDF-B0F6-218F4F299A43")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IWICStream : IStream
    {
        /// <summary>
        /// Read and Write return their HRESULT instead of raising an exception, so the caller must
        /// check it and compare the count read or written with cb to see a short transfer.
        /// </summary>
        [PreserveSig]
        new unsafe HRESULT Read(void* pv, uint cb, [Optional] uint* pcbRead);

        [PreserveSig]
        new unsafe HRESULT Write(void* pv, uint cb, [Optional] uint* pcbWritten);

        /// <summary>
        /// SeekOrigin's Begin, Current and End are 0, 1 and 2, the same numbers IStream uses for
        /// its seek origins.
        /// </summary>
        new unsafe void Seek(long dlibMove, global::System.IO.SeekOrigin dwOrigin, [Optional] ulong* plibNewPosition);

        new void SetSize(ulong libNewSize);

        new unsafe void CopyTo(IStream pstm, ulong cb, [Optional] ulong* pcbRead, [Optional] ulong* pcbWritten);

        new void Commit(uint grfCommitFlags);

        new void Revert();

        new void LockRegion(ulong libOffset, ulong cb, uint dwLockType);

        new void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

        new unsafe void Stat(STATSTG* pstatstg, uint grfStatFlag);

        new void Clone(out IStream ppstm);

        void InitializeFromIStream(IStream pIStream);

        void InitializeFromFilename(PCWSTR wzFileName, uint dwDesiredAccess);

        unsafe void InitializeFromMemory(byte* pbBuffer, uint cbBufferSize);

        /// <summary>
        /// The region starts at ulOffset in pIStream and spans at most ulMaxSize bytes.
        /// </summary>
        void InitializeFromIStreamRegion(IStream pIStream, ulong ulOffset, ulong ulMaxSize);
    }
}
