using PdfEngine.Windows;

namespace PdfEngine.NativeHost;

// Chrome and Firefox identify the *caller* of a native messaging host
// differently on the command line:
//   chrome:  host <chrome-extension://EXTENSION_ID/>
//   firefox: host <manifest-path.json> <extension-id> [<setup-run>]
public sealed record Caller(bool IsFirefox, string ExtensionId)
{
    public override string ToString() =>
        (IsFirefox ? "firefox:" : "chromium:") + ExtensionId;
}

public static class CallerValidation
{
    // Returns null when the arguments do not describe a caller at all. A
    // caller that is present but unrecognised still returns a Caller, so
    // the rejection can name what was refused.
    public static Caller? Parse(IReadOnlyList<string> args)
    {
        if (args.Count == 0)
            return null;

        var arg = args[0];

        const string chromePrefix = "chrome-extension://";
        if (arg.StartsWith(chromePrefix, StringComparison.Ordinal))
        {
            // Everything after the scheme, minus trailing slashes, is the id; a slash left inside
            // means a path rather than a bare id, so the argument is not a caller.
            var id = arg[chromePrefix.Length..].TrimEnd('/');
            if (id.Length == 0 || id.Contains('/'))
                return null;
            return new Caller(IsFirefox: false, id);
        }

        // Firefox passes the manifest path, then the extension id.
        if (args.Count >= 2
            && arg.EndsWith(".json", StringComparison.OrdinalIgnoreCase)
            && args[1].Length > 0
            && !args[1].StartsWith("-", StringComparison.Ordinal))
        {
            // A second argument starting with a dash is treated as an option rather than an
            // extension id.
            return new Caller(IsFirefox: true, args[1]);
        }

        // Anything else, including a bare path or a lone manifest path, yields no caller.
        return null;
    }

    // Chrome ids are derived from the manifest key and can be computed
    // exactly; Firefox ids are random and only the manifest's
    // allowed_extensions list can vouch for them.
    public static bool IsAllowed(
        Caller? caller,
        IEnumerable<string> chromiumIds,
        IEnumerable<string> firefoxIds)
    {
        if (caller == null)
            return false;

        // Firefox ids are matched only against the Firefox list, and compared ordinally, so case
        // must match exactly.
        if (caller.IsFirefox)
            return firefoxIds.Contains(caller.ExtensionId, StringComparer.Ordinal);

        // The id format check runs before the allow-list lookup, so a listed but malformed id is
        // still refused.
        return BrowserIntegration.IsChromiumExtensionId(caller.ExtensionId)
            && chromiumIds.Contains(caller.ExtensionId, StringComparer.Ordinal);
    }
}
