/*
 * Checks extension ID derivation from the development key, then writes native messaging manifests
 * and reads the host path back out of them.
 */
using System.Text.Json;
using PdfEngine.Windows;
using Xunit;

namespace PdfEngine.Tests.Windows;

public class BrowserIntegrationTests
{
    [Fact]
    public void DevKeyDerivesTheDevExtensionId() =>
        Assert.Equal(BrowserIntegration.DevExtensionId, BrowserIntegration.ExtensionIdFromKey(BrowserIntegration.DevKey));

    [Fact]
    public void ManifestsListTheirCallersAndHostPathReadsBack()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        // With packaged false, the host path is HostExe directly inside the given directory.
        var host = BrowserIntegration.HostPathFor(dir, packaged: false);
        Assert.Equal(Path.Combine(dir, BrowserIntegration.HostExe), host);

        var chromium = Path.Combine(dir, BrowserIntegration.ManifestFileName(BrowserFamily.Edge));
        // id1 is passed twice to check that duplicate caller IDs collapse.
        File.WriteAllText(chromium, BrowserIntegration.ChromiumManifestJson(host, ["id1", "id1", "id2"]));
        using var doc = JsonDocument.Parse(File.ReadAllText(chromium));
        Assert.Equal(["chrome-extension://id1/", "chrome-extension://id2/"],
            doc.RootElement.GetProperty("allowed_origins").EnumerateArray().Select(e => e.GetString()));
        Assert.Equal(host, BrowserIntegration.ReadHostPath(chromium));

        var firefox = Path.Combine(dir, BrowserIntegration.ManifestFileName(BrowserFamily.Firefox));
        Assert.EndsWith(".firefox.json", firefox);
        // A path that is a number rather than a string reads back as null, as does a file that
        // does not exist.
        File.WriteAllText(firefox, "{\"path\": 5}");
        Assert.Null(BrowserIntegration.ReadHostPath(firefox));
        Assert.Null(BrowserIntegration.ReadHostPath(Path.Combine(dir, "missing.json")));
    }
}
