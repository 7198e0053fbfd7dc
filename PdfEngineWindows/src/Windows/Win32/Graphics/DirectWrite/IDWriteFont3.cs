/*
 * Gives managed code a view of a DirectWrite font object, for reading its family, style, metrics
 * and character coverage and for creating font faces from it. The runtime calls each method by its
 * slot position in the native vtable, so the members are listed in native order. The base font's
 * members come first, up to the first CreateFontFace. After them come the metrics, PANOSE,
 * Unicode-range and monospace queries, then IsColorFont, then the newest additions. Methods marked
 * PreserveSig return the native value as is; the rest turn a failing HRESULT into an exception.
 */
using System.Runtime.InteropServices.Marshalling;
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.DirectWrite
{
    /// <summary>
    /// The Guid must match the native interface identifier, or casting a DirectWrite object to this
    /// interface fails with InvalidCastException.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("29748ED6-8C9C-4A6A-BE0B-D912E8538944")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
    internal interface IDWriteFont3 : global::Windows.Win32.Graphics.DirectWrite.IDWriteFont, IDWriteFont1, IDWriteFont2
    {

        /// <summary>
        /// COM interop ignores inherited members when it lays out the vtable, so the base members
        /// are declared again here. Moving, adding or removing any of these lines shifts every
        /// later slot and calls the wrong native function.
        /// </summary>
        void GetFontFamily(out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFamily fontFamily);
        /// <summary>
        /// The enum comes straight back from the native call, with no HRESULT to check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_WEIGHT GetWeight();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STRETCH GetStretch();
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_STYLE GetStyle();
        /// <summary>
        /// BOOL is a 32-bit integer where any nonzero value means true, so test it against zero
        /// rather than comparing it with 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsSymbolFont();

        void GetFaceNames(out global::Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings names);

        /// <summary>
        /// exists must point to writable BOOL storage. When it comes back zero, the font has no
        /// string for that ID and informationalStrings should not be used.
        /// </summary>
        unsafe void GetInformationalStrings(global::Windows.Win32.Graphics.DirectWrite.DWRITE_INFORMATIONAL_STRING_ID informationalStringID, out global::Windows.Win32.Graphics.DirectWrite.IDWriteLocalizedStrings informationalStrings, global::Windows.Win32.Foundation.BOOL* exists);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_SIMULATIONS GetSimulations();
        /// <summary>
        /// Declared void with PreserveSig, so the caller supplies a DWRITE_FONT_METRICS to fill and
        /// no failure is reported.
        /// </summary>
        [global::System.Runtime.InteropServices.PreserveSig()]
        unsafe void GetMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS* fontMetrics);
        /// <summary>
        /// This older coverage check writes its answer through exists and throws on failure; the
        /// overload near the end returns the BOOL directly.
        /// </summary>
        unsafe void HasCharacter(uint unicodeValue, global::Windows.Win32.Foundation.BOOL* exists);
        void CreateFontFace(out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFace fontFace);
        /// <summary>
        /// Same name as the earlier GetMetrics, but a separate slot that fills the larger
        /// DWRITE_FONT_METRICS1, so the pointer must reference that struct.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void GetMetrics(global::Windows.Win32.Graphics.DirectWrite.DWRITE_FONT_METRICS1* fontMetrics);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe void GetPanose(global::Windows.Win32.Graphics.DirectWrite.DWRITE_PANOSE* panose);

        /// <summary>
        /// Pass a null buffer with a maxRangeCount of zero to learn actualRangeCount, then allocate
        /// that many ranges and call again; the first call returns E_NOT_SUFFICIENT_BUFFER rather
        /// than throwing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe global::Windows.Win32.Foundation.HRESULT GetUnicodeRanges(uint maxRangeCount, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.DirectWrite.DWRITE_UNICODE_RANGE* unicodeRanges, out uint actualRangeCount);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsMonospacedFont();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL IsColorFont();
        /// <summary>
        /// A separate slot from the first CreateFontFace; it hands back the richer face interface.
        /// </summary>
        void CreateFontFace(out IDWriteFontFace3 fontFace);
        /// <summary>
        /// Compares the native font objects and has nothing to do with object.Equals; a nonzero
        /// result means both refer to the same font.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL Equals(global::Windows.Win32.Graphics.DirectWrite.IDWriteFont font);
        void GetFontFaceReference(out global::Windows.Win32.Graphics.DirectWrite.IDWriteFontFaceReference fontFaceReference);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Foundation.BOOL HasCharacter(uint unicodeValue);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        global::Windows.Win32.Graphics.DirectWrite.DWRITE_LOCALITY GetLocality();
    }
}
