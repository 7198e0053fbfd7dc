using PdfEngine.NativeHost;
using PdfEngine.Windows;
using Xunit;

namespace PdfEngine.Tests.NativeHost;

public class CallerValidationTests
{
    private static readonly string[] Chromium = [BrowserIntegration.DevExtensionId];
    private static readonly string[] Firefox = [BrowserIntegration.FirefoxExtensionId];

    [Fact]
    public void ChromeCallerIsAdmittedByItsManifestList()
    {
        var caller = CallerValidation.Parse([$"chrome-extension://{BrowserIntegration.DevExtensionId}/"]);
        Assert.Equal(new Caller(false, BrowserIntegration.DevExtensionId), caller);
        Assert.True(CallerValidation.IsAllowed(caller, Chromium, Firefox));
    }

    [Fact]
    public void FirefoxCallerIsMatchedOnlyAgainstFirefoxIds()
    {
        var caller = CallerValidation.Parse(["/x/host.firefox.json", BrowserIntegration.FirefoxExtensionId]);
        Assert.Equal("firefox:" + BrowserIntegration.FirefoxExtensionId, caller!.ToString());
        Assert.True(CallerValidation.IsAllowed(caller, Chromium, Firefox));
        Assert.False(CallerValidation.IsAllowed(caller, Firefox, Chromium));
    }

    [Fact]
    public void UnlistedOrMalformedCallersAreRefused()
    {
        var unlisted = CallerValidation.Parse(["chrome-extension://" + new string('a', 32) + "/"]);
        Assert.False(CallerValidation.IsAllowed(unlisted, Chromium, Firefox));
        // A listed id of the wrong shape is still refused.
        var malformed = CallerValidation.Parse(["chrome-extension://ABC/"]);
        Assert.False(CallerValidation.IsAllowed(malformed, ["ABC"], Firefox));
        Assert.Null(CallerValidation.Parse(["chrome-extension://a/b/"]));
        Assert.Null(CallerValidation.Parse(["/x/host.json", "--flag"]));
        Assert.False(CallerValidation.IsAllowed(null, Chromium, Firefox));
    }
}
