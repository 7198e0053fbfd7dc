#pragma warning disable

namespace Windows.Win32.Graphics.Gdi;

/// <summary>
/// The wide-character LOGFONT: five 32-bit metrics, then eight one-byte fields, then a 32-character
/// face name, 92 bytes in all. The byte fields keep their one-byte width, which is why the
/// character set and precisions are plain bytes here.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.162+1beb6ff56f.RR")]
internal partial struct LOGFONTW
{
    internal int lfHeight;

    internal int lfWidth;

    internal int lfEscapement;

    internal int lfOrientation;

    internal int lfWeight;

    internal byte lfItalic;

    internal byte lfUnderline;

    internal byte lfStrikeOut;

    internal byte lfCharSet;

    internal byte lfOutPrecision;

    internal byte lfClipPrecision;

    internal FONT_QUALITY lfQuality;

    internal byte lfPitchAndFamily;

    /// <summary>NUL-terminated within its 32 characters; SliceAtNull reads the name out.</summary>
    internal global::Windows.Win32.__char_32 lfFaceName;
}
