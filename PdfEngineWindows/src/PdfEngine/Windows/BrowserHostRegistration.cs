/*
 * Pairs a browser's manifest and host file paths with whether each exists.
 */
namespace PdfEngine.Windows;

public sealed record BrowserHostRegistration(
    BrowserFamily Browser,
    string ManifestPath,
    bool ManifestExists,
    string HostPath,
    bool HostExists)
{
    /// <summary>
    /// True only when both files were found.
    /// </summary>
    public bool IsWorking => ManifestExists && HostExists;
}
