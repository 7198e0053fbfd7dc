using System.Runtime.InteropServices;
namespace PdfEngine.Shell;

/// <summary>A shared .NET runtime found on this machine, suitable for hosting.</summary>
public sealed record SharedRuntimeInfo(string Root, string Version);

/// <summary>
/// Finds a .NET runtime good enough to host our managed components.
///
/// <para>The SDK is not required: hostfxr.dll is part of the runtime (and the SDK),
/// so it is the right anchor.</para>
/// </summary>
public static class SharedRuntime
{
    /// <summary>Our components target net8.0, so anything older cannot run them.</summary>
    public const int MinimumMajor = 8;

    public static SharedRuntimeInfo? Find()
    {
        foreach (var root in CandidateRoots())
        {
            var info = Probe(root);
            if (info is not null) return info;
        }

        return null;
    }

    /// <summary>Environment override first, then the registry, then the default root.</summary>
    public static IEnumerable<string> CandidateRoots()
    {
        // For example X64, which gives DOTNET_ROOT_X64 and the installer key for x64.
        string arch = RuntimeInformation.ProcessArchitecture.ToString().ToUpperInvariant();
        foreach (var name in new[] { "DOTNET_ROOT_" + arch, "DOTNET_ROOT" })
        {
            var value = Environment.GetEnvironmentVariable(name);
            if (!string.IsNullOrEmpty(value)) yield return value;
        }

        string? fromRegistry = null;
        try
        {
            using var view = Microsoft.Win32.RegistryKey.OpenBaseKey(
                Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
            using var key = view.OpenSubKey(@"SOFTWARE\dotnet\Setup\InstalledVersions\" + arch.ToLowerInvariant());
            fromRegistry = key?.GetValue("InstallLocation") as string;
        }
        catch { /* no registry access: fall through to the default root */ }

        // Roots are yielded in priority order, and Find takes the first one that probes
        // successfully.
        if (!string.IsNullOrEmpty(fromRegistry)) yield return fromRegistry!;
        yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "dotnet");
    }

    public static SharedRuntimeInfo? Probe(string root)
    {
        try
        {
            string fxrDir = Path.Combine(root, "host", "fxr");
            // A root needs at least one host/fxr version folder that contains hostfxr.dll, or it
            // is not a usable install.
            if (!Directory.Exists(fxrDir) ||
                !Directory.EnumerateDirectories(fxrDir).Any(d => File.Exists(Path.Combine(d, "hostfxr.dll"))))
                return null;

            string shared = Path.Combine(root, "shared", "Microsoft.NETCore.App");
            if (!Directory.Exists(shared)) return null;

            Version? best = null;
            string? bestName = null;
            foreach (var dir in Directory.EnumerateDirectories(shared))
            {
                string name = Path.GetFileName(dir);
                // For example "9.0.0-preview.3" parses as 9.0.0, while the full folder name is
                // kept for the result.
                string head = name.Split('-')[0]; // drop any prerelease suffix
                // Only versions at or above MinimumMajor that contain coreclr.dll count; folders
                // with unparseable names are skipped.
                if (Version.TryParse(head, out var parsed) && parsed.Major >= MinimumMajor &&
                    File.Exists(Path.Combine(dir, "coreclr.dll")))
                {
                    // The highest version wins. A release and a prerelease of the same version
                    // compare equal, and the first one seen is kept.
                    if (best is null || parsed > best) { best = parsed; bestName = name; }
                }
            }

            return bestName is null ? null : new SharedRuntimeInfo(root, bestName);
        }
        catch
        {
            return null;
        }
    }
}
