using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.DirectWrite;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("FD882D06-8ABA-4FB8-B849-8BE8B73E14DE")]
[SupportedOSPlatform("windows8.1")]
internal interface IDWriteFontFallbackBuilder
{
    unsafe void AddMapping(DWRITE_UNICODE_RANGE* ranges, uint rangesCount, ushort** targetFamilyNames, uint targetFamilyNamesCount, IDWriteFontCollection fontCollection, PCWSTR localeName, PCWSTR baseFamilyName, float scale);

    void AddMappings(IDWriteFontFallback fontFallback);

    void CreateFontFallback(out IDWriteFontFallback fontFallback);
}
