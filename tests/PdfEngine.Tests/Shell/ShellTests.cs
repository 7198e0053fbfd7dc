/*
 * Tests runtime probing, COM host lookup and the thumbnail provider's uninitialized failure
 * against throwaway directory trees. Each test builds a fresh temp directory of empty marker files
 * with Touch, then asserts on what the shell code returns for that layout.
 */
using System.Runtime.InteropServices;
using PdfEngine.Shell;
using Xunit;

namespace PdfEngine.Tests.Shell;

public class ShellTests
{
    /// <summary>
    /// Joins root and parts into one path, creates any missing parent directories, writes an empty
    /// file and returns the full path, so only the directory layout varies between cases.
    /// </summary>
    static string Touch(string root, params string[] parts)
    {
        var path = Path.Combine([root, .. parts]);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, "");
        return path;
    }

    [Fact]
    public void ProbePicksTheHighestRuntimeFromEight()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        Touch(root, "host", "fxr", "9.0.0", "hostfxr.dll");
        foreach (var v in new[] { "7.0.0", "8.0.1", "9.0.0-preview.3" })
            Touch(root, "shared", "Microsoft.NETCore.App", v, "coreclr.dll");
        // 9.0.0-preview.3 must win over 8.0.1 and 7.0.0, and the probed root is returned alongside
        // the chosen version.
        Assert.Equal(new SharedRuntimeInfo(root, "9.0.0-preview.3"), SharedRuntime.Probe(root));
    }

    [Fact]
    public void ProbeRefusesARootWithoutHostFxrOrWithOnlySeven()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        Touch(root, "shared", "Microsoft.NETCore.App", "8.0.1", "coreclr.dll");
        // A runtime without host/fxr/hostfxr.dll is rejected even though 8.0.1 is present.
        Assert.Null(SharedRuntime.Probe(root));

        var old = Directory.CreateTempSubdirectory().FullName;
        Touch(old, "host", "fxr", "7.0.0", "hostfxr.dll");
        Touch(old, "shared", "Microsoft.NETCore.App", "7.0.0", "coreclr.dll");
        // hostfxr is present here, but the only shared runtime is 7.0.0, which is also rejected.
        Assert.Null(SharedRuntime.Probe(old));
    }

    [Fact]
    public void ComHostCountsOnlyWithItsRuntimeConfig()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var exe = Path.Combine(dir, "editor.exe");
        var comHost = Touch(dir, ShellRegistration.ComHostFileName);
        // The COM host file alone yields null; it is returned only once the runtime config file
        // sits beside it.
        Assert.Null(ShellRegistration.ComHostPath(exe));
        Touch(dir, ShellRegistration.RuntimeConfigFileName);
        Assert.Equal(comHost, ShellRegistration.ComHostPath(exe));
    }

    [Fact]
    public void ThumbnailBeforeInitializeFailsWithEFail()
    {
        var e = Assert.Throws<COMException>(() => new ThumbnailProvider().GetThumbnail(256, out _, out _));
        // 0x80004005 is E_FAIL, cast unchecked because it exceeds int.MaxValue.
        Assert.Equal(unchecked((int)0x80004005), e.HResult);
    }
}
