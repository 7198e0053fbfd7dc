/*
 * Lets DirectWrite turn an opaque key into an enumerator over the font files that make up a
 * collection.
 */
namespace Windows.Win32.Graphics.DirectWrite
{
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("CCA920E4-52F0-492B-BFA8-29C72EE0A468")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFontCollectionLoader
    {
        /// <summary>
        /// collectionKeySize counts bytes, not elements, and bounds any read of collectionKey. The
        /// enumerator it returns walks the collection's font files.
        /// </summary>
        unsafe void CreateEnumeratorFromKey(global::Windows.Win32.Graphics.DirectWrite.IDWriteFactory factory, void* collectionKey, uint collectionKeySize, out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFileEnumerator fontFileEnumerator);
    }
}
