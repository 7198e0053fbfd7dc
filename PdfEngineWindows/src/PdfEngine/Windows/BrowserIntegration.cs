using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Win32;

namespace PdfEngine.Windows;

/// <summary>
/// Registration model for the browser integration host.
/// A browser launches <see cref="HostExe"/> as a native-messaging host; the host's
/// manifest registry key for each browser points at its manifest file (see <see cref="ManifestFileName"/>).
///
/// The permission boundary is the manifest itself: only extension IDs listed in it
/// may speak to the host.
/// </summary>
public static class BrowserIntegration
{
    public const string HostName = "com.daldavan.browserhost";
    public const string HostExe = "DaldaVan.BrowserHost.exe";

    /// <summary>The packaged Store build's execution alias for <see cref="HostExe"/>.</summary>
    public const string PackagedAlias = "daldavan-browserhost.exe";

    /// <summary>Store publication identities — empty until published.</summary>
    public static readonly IReadOnlyList<string> StoreExtensionIds = Array.Empty<string>();
    public static readonly IReadOnlyList<BrowserFamily> AllBrowsers =
        new[] { BrowserFamily.Edge, BrowserFamily.Chrome, BrowserFamily.Chromium, BrowserFamily.Firefox };

    /// <summary>The Firefox add-on ID.</summary>
    public const string FirefoxExtensionId = "browser-extension@daldavan.eu";

    /// <summary>
    /// The extension's RSA public key in SubjectPublicKeyInfo DER, the form Chromium
    /// expects in the extension manifest's "key" field. It makes unpacked extensions'
    /// IDs deterministic and is public by definition.
    /// </summary>
    public const string DevKey =
        "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA4TYyg9pPVOU6bsj0HssbDcMRCPxrvXPWxNdVxxvSwE2jPb/x" +
        "ObdwMStbaL3v5XjCiAJF5YV4L3IoJbOuGSoMwAK1VvpvjHH9chyqK76pRaVdCeBqkJzpW2SltqVtDF6plvg86JOGzzXu" +
        "XFKI42AcFlEPQLe2AVfKlqdAxuUl7jGtWAOP+/ebqcmhWbHhj7J1oMw34SmVWZl76YllzXLWB1vSvBdxg/xDPU3/sTq9" +
        "CfcwA4AHG9Loaaxp+fEXA3YEoX9pvHyMyg8EXsMAP2d2IUutYKLr1YRERauDaceCmhzmiW9Ip+No1Tm33fE72xBY7sE5" +
        "DvwexMuA5kDKh0ebRQIDAQAB";

    /// <summary>
    /// The extension ID Chromium derives from <see cref="DevKey"/>: its first 128 bits of
    /// SHA-256, each nibble a-p.
    /// </summary>
    public const string DevExtensionId = "jccbpkcjndididohpmcmfemahdmejeln";

    /// <summary>The extension IDs a Chromium manifest allows by default.</summary>
    public static IReadOnlyList<string> ChromiumExtensionIds => StoreExtensionIds;

    /// <summary>Under %LOCALAPPDATA%.</summary>
    public static string DefaultManifestDir =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "DaldaVan", "NativeMessaging");

    /// <summary>HKCU registry subkey under which a browser looks up <paramref name="hostName"/>'s manifest.</summary>
    public static string RegistryPath(BrowserFamily browser, string hostName = HostName) => browser switch
    {
        BrowserFamily.Chrome => $@"Software\Google\Chrome\NativeMessagingHosts\{hostName}",
        BrowserFamily.Edge => $@"Software\Microsoft\Edge\NativeMessagingHosts\{hostName}",
        BrowserFamily.Chromium => $@"Software\Chromium\NativeMessagingHosts\{hostName}",
        BrowserFamily.Firefox => $@"Software\Mozilla\NativeMessagingHosts\{hostName}",
        _ => throw new ArgumentOutOfRangeException(nameof(browser)),
    };

    /// <summary>
    /// With the default host name this gives "com.daldavan.browserhost.chromium.json" or
    /// "com.daldavan.browserhost.firefox.json".
    /// </summary>
    public static string ManifestFileName(BrowserFamily browser, string hostName = HostName) =>
        $"{hostName}.{(browser == BrowserFamily.Firefox ? "firefox" : "chromium")}.json";

    /// <summary>The extension ID Chromium derives from a public key (base64 SPKI DER).</summary>
    public static string ExtensionIdFromKey(string base64Key) =>
        string.Create(32, SHA256.HashData(Convert.FromBase64String(base64Key)),
            static (span, hash) =>
            {
                // Only the first 16 of SHA-256's 32 bytes are used, which yields exactly the 32
                // characters reserved by string.Create.
                for (var i = 0; i < 16; i++)
                {
                    // Each of the first 16 hash bytes becomes two letters, high nibble first,
                    // offset from 'a'. For example, byte 0x3C gives 'd' (3) then 'm' (12), so the
                    // 32 letters stay within a-p.
                    span[2 * i] = (char)('a' + (hash[i] >> 4));
                    span[2 * i + 1] = (char)('a' + (hash[i] & 0x0F));
                }
            });

    /// <summary>
    /// This checks shape only: null, wrong length or any letter outside a-p fails. It does not
    /// confirm that the ID belongs to a key.
    /// </summary>
    public static bool IsChromiumExtensionId(string? id) =>
        id is { Length: 32 } && id.All(static c => c is >= 'a' and <= 'p');

    /// <summary>Chromium manifest (chrome/msedge/chromium key set) for <paramref name="extensionIds"/>.</summary>
    public static string ChromiumManifestJson(string hostPath, IEnumerable<string> extensionIds,
        string hostName = HostName) => WriteJson(w =>
    {
        WriteCommonFields(w, hostName, hostPath);
        w.WriteStartArray("allowed_origins");
        // Duplicates are dropped with ordinal comparison. An empty sequence writes an empty array,
        // and with the default empty StoreExtensionIds that means no extension is admitted.
        foreach (var id in extensionIds.Distinct(StringComparer.Ordinal))
            w.WriteStringValue($"chrome-extension://{id}/");
        w.WriteEndArray();
    });

    /// <summary>Firefox manifest (native-messaging-hosts key set) for <paramref name="addonIds"/>.</summary>
    public static string FirefoxManifestJson(string hostPath, IEnumerable<string> addonIds,
        string hostName = HostName) => WriteJson(w =>
    {
        WriteCommonFields(w, hostName, hostPath);
        w.WriteStartArray("allowed_extensions");
        foreach (var id in addonIds.Distinct(StringComparer.Ordinal))
            w.WriteStringValue(id);
        w.WriteEndArray();
    });

    private static void WriteCommonFields(Utf8JsonWriter w, string hostName, string hostPath)
    {
        w.WriteString("name", hostName);
        w.WriteString("description", "DaldaVan browser integration");
        w.WriteString("path", hostPath);
        w.WriteString("type", "stdio");
    }

    private static string WriteJson(Action<Utf8JsonWriter> body)
    {
        using var ms = new MemoryStream();
        // The writer must be disposed, which flushes it, before the buffer is read; otherwise
        // buffered output would be missing from the string.
        using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
        {
            w.WriteStartObject();
            body(w);
            w.WriteEndObject();
        }
        return Encoding.UTF8.GetString(ms.ToArray());
    }

    /// <summary>
    /// Install registration: write manifest files + set HKCU keys.
    /// Chromium manifests admit <paramref name="chromiumIds"/>, by default
    /// <see cref="ChromiumExtensionIds"/>; Firefox manifests admit
    /// <paramref name="firefoxIds"/>, by default <see cref="FirefoxExtensionId"/>.
    /// </summary>
    public static void Register(RegistryKey root,
        string manifestDir,
        string hostPath,
        IEnumerable<BrowserFamily>? browsers = null,
        string hostName = HostName,
        IEnumerable<string>? chromiumIds = null,
        IEnumerable<string>? firefoxIds = null)
    {
        Directory.CreateDirectory(manifestDir);
        // Null means all four browsers, and duplicates are removed. An empty sequence still
        // creates the directory but writes no files or keys.
        var set = (browsers ?? AllBrowsers).Distinct().ToList();
        // Edge, Chrome and Chromium share this single file; Chrome only selects the "chromium"
        // file name.
        var chromiumPath = Path.Combine(manifestDir, ManifestFileName(BrowserFamily.Chrome, hostName));
        var firefoxPath = Path.Combine(manifestDir, ManifestFileName(BrowserFamily.Firefox, hostName));

        // Every browser named in the set gets its manifest file written before any registry key is
        // made to point at it.
        if (set.Any(b => b != BrowserFamily.Firefox))
            File.WriteAllText(chromiumPath,
                ChromiumManifestJson(hostPath, chromiumIds ?? ChromiumExtensionIds, hostName),
                new UTF8Encoding(false));
        if (set.Contains(BrowserFamily.Firefox))
            File.WriteAllText(firefoxPath,
                FirefoxManifestJson(hostPath, firefoxIds ?? [FirefoxExtensionId], hostName),
                new UTF8Encoding(false));

        foreach (var b in set)
        {
            using var key = root.CreateSubKey(RegistryPath(b, hostName));
            // The browser reads the key's default (unnamed) value as the absolute manifest path.
            key!.SetValue("", b == BrowserFamily.Firefox ? firefoxPath : chromiumPath);
        }
    }

    /// <summary>
    /// Best-effort, idempotent unregistration (never throws on missing keys/files).
    /// The manifest files go only once no remaining registration references
    /// them — a manifest is shared across all browsers of its kind.
    /// </summary>
    public static void Unregister(RegistryKey root, string manifestDir,
        IEnumerable<BrowserFamily>? browsers = null, string hostName = HostName)
    {
        foreach (var b in (browsers ?? AllBrowsers).Distinct())
            root.DeleteSubKeyTree(RegistryPath(b, hostName), throwOnMissingSubKey: false);

        // State is read after the keys are deleted, so a shared manifest is kept while another
        // browser's key still references it. Reversing this order would keep every file.
        var states = State(root, hostName);
        if (!states.Any(s => s.Browser != BrowserFamily.Firefox && s.ManifestPath is not null))
            TryDelete(Path.Combine(manifestDir, ManifestFileName(BrowserFamily.Chrome, hostName)));
        if (!states.Any(s => s.Browser == BrowserFamily.Firefox && s.ManifestPath is not null))
            TryDelete(Path.Combine(manifestDir, ManifestFileName(BrowserFamily.Firefox, hostName)));
        try
        {
            // The directory is removed only when empty, so unrelated files are never touched. A
            // race with another writer is swallowed.
            if (Directory.Exists(manifestDir) && !Directory.EnumerateFileSystemEntries(manifestDir).Any())
                Directory.Delete(manifestDir);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
    }

    private static void TryDelete(string file)
    {
        // A file that is locked or denied is left in place silently, which keeps Unregister from
        // throwing.
        try { if (File.Exists(file)) File.Delete(file); }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { }
    }

    /// <summary>Per-browser registration state; read-only.</summary>
    public static IReadOnlyList<BrowserHostRegistration> State(RegistryKey root,
        string hostName = HostName)
    {
        var states = new List<BrowserHostRegistration>();
        // The result always lists all four browsers in AllBrowsers order, whether they are
        // registered or not.
        foreach (var b in AllBrowsers)
        {
            string? manifest;
            using (var key = root.OpenSubKey(RegistryPath(b, hostName)))
                manifest = key?.GetValue("") as string;

            // A key whose value points at a missing file reports not-ok, and its host path is not
            // read.
            var ok = manifest is not null && File.Exists(manifest);
            var path = ok ? ReadHostPath(manifest!) : null;
            states.Add(new BrowserHostRegistration(b, manifest, ok, path, path is not null && File.Exists(path)));
        }
        return states;
    }

    /// <summary>The "path" a native-messaging manifest points at, or null if unreadable.</summary>
    public static string? ReadHostPath(string manifestPath)
    {
        try
        {
            using var doc = JsonDocument.Parse(File.ReadAllBytes(manifestPath));
            // A missing "path" or one that is not a string gives null, the same as an unreadable
            // file.
            return doc.RootElement.TryGetProperty("path", out var p) && p.ValueKind == JsonValueKind.String
                ? p.GetString() : null;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// The manifest "path" for the current distribution: the packaged build points at
    /// its execution alias in the user's WindowsApps dir; the classic install keeps the
    /// absolute path of <see cref="HostExe"/> in <paramref name="appDir"/>.
    /// </summary>
    public static string HostPathFor(string appDir, bool packaged) =>
        packaged
            ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Microsoft", "WindowsApps", PackagedAlias)
            : Path.Combine(appDir, HostExe);
}
