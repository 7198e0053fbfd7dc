#pragma warning disable

using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com
{
    /// <summary>
    /// Read and Write keep their HRESULT because S_FALSE, a success, reports a short transfer at
    /// the end of the stream, which an exception-mapping signature would hide.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ISequentialStream
    {
        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe HRESULT Read(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbRead);

        [global::System.Runtime.InteropServices.PreserveSig]
        unsafe HRESULT Write(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbWritten);
    }

    /// <summary>
    /// The two ISequentialStream slots are redeclared with new ahead of IStream's own, in the
    /// native vtable order, because classic COM interop does not lay out base slots itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("0000000C-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IStream : ISequentialStream
    {
        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe HRESULT Read(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbRead);

        [global::System.Runtime.InteropServices.PreserveSig]
        new unsafe HRESULT Write(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbWritten);

        /// <summary>dwOrigin takes the STREAM_SEEK values, which SeekOrigin matches: 0 set, 1 current, 2 end.</summary>
        unsafe void Seek(long dlibMove, global::System.IO.SeekOrigin dwOrigin, [global::System.Runtime.InteropServices.Optional] ulong* plibNewPosition);

        void SetSize(ulong libNewSize);

        unsafe void CopyTo(IStream pstm, ulong cb, [global::System.Runtime.InteropServices.Optional] ulong* pcbRead, [global::System.Runtime.InteropServices.Optional] ulong* pcbWritten);

        /// <summary>grfCommitFlags takes STGC values.</summary>
        void Commit(uint grfCommitFlags);

        void Revert();

        /// <summary>dwLockType takes LOCKTYPE values.</summary>
        void LockRegion(ulong libOffset, ulong cb, uint dwLockType);

        void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

        /// <summary>grfStatFlag takes STATFLAG values; STATFLAG_NONAME (1) leaves pwcsName null, so nothing has to be freed.</summary>
        unsafe void Stat(STATSTG* pstatstg, uint grfStatFlag);

        void Clone(out IStream ppstm);
    }

    /// <summary>
    /// Unless STATFLAG_NONAME was passed, pwcsName is allocated by the stream and must be freed with
    /// CoTaskMemFree.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal partial struct STATSTG
    {
        internal PWSTR pwcsName;

        /// <summary>An STGTY value.</summary>
        internal uint type;

        internal ulong cbSize;

        internal global::System.Runtime.InteropServices.ComTypes.FILETIME mtime;

        internal global::System.Runtime.InteropServices.ComTypes.FILETIME ctime;

        internal global::System.Runtime.InteropServices.ComTypes.FILETIME atime;

        /// <summary>An STGM value.</summary>
        internal uint grfMode;

        internal uint grfLocksSupported;

        internal global::System.Guid clsid;

        internal uint grfStateBits;

        internal uint reserved;
    }
}
