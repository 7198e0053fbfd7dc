/*
 * Exposes the native rendering backend's name as a string constant.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct2D;
using Windows.Win32.Graphics.Direct2D.Common;

namespace PdfEngine.Windows;

/// <summary>The native (Direct2D) backend marker.</summary>
public static class WindowsBackendInfo
{
  /// <summary>
  /// A const value is copied into calling code when that code is compiled.
  /// </summary>
  public const string Name = "Direct2D";
}
