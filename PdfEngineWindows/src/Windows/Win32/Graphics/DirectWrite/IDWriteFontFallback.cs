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
[Guid("EFA008F9-F7A1-48BF-B05C-F224713CC0FF")]
[SupportedOSPlatform("windows8.1")]
internal interface IDWriteFontFallback
{
    void MapCharacters(IDWriteTextAnalysisSource analysisSource, uint textPosition, uint textLength, IDWriteFontCollection baseFontCollection, PCWSTR baseFamilyName, DWRITE_FONT_WEIGHT baseWeight, DWRITE_FONT_STYLE baseStyle, DWRITE_FONT_STRETCH baseStretch, ref uint mappedLength, out IDWriteFont mappedFont, out float scale);
}

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("DA20D8EF-812A-4C43-9802-62EC4ABD7ADD")]
[SupportedOSPlatform("windows6.1")]
internal interface IDWriteFontFamily : IDWriteFontList
{
    new void GetFontCollection(out IDWriteFontCollection fontCollection);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    new uint GetFontCount();

    new void GetFont(uint index, out IDWriteFont font);

    void GetFamilyNames(out IDWriteLocalizedStrings names);

    void GetFirstMatchingFont(DWRITE_FONT_WEIGHT weight, DWRITE_FONT_STRETCH stretch, DWRITE_FONT_STYLE style, out IDWriteFont matchingFont);

    void GetMatchingFonts(DWRITE_FONT_WEIGHT weight, DWRITE_FONT_STRETCH stretch, DWRITE_FONT_STYLE style, out IDWriteFontList? matchingFonts);
}
