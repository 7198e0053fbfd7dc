using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace PdfEngine.Shell;

/// <summary>Registration state of the shell integration.
/// Two parts: the context-menu verbs, and the thumbnail + preview handler
/// COM classes. The COM classes are served through the comhost that ships
/// next to the editor.</summary>
/// <param name="ContextMenu">explicit .pdf verbs (Combine, PDF/A)</param>
/// <param name="Thumbnails">comhost + CLSID registered for thumbnails</param>
/// <param name="Preview">...for the preview pane</param>
/// <param name="ComHostAvailable">comhost is shipped next to the editor
/// (a build without it still gets the verbs)</param>
/// <param name="RuntimeAvailable">a shared .NET runtime that satisfies the
/// library is installed</param>
public sealed record ShellRegistrationState(
    bool ContextMenu, bool Thumbnails, bool Preview, bool ComHostAvailable,
    bool RuntimeAvailable = true)
{
    /// <summary>The COM classes need BOTH the comhost and a runtime to host.
    /// Registering them without a runtime leaves Explorer unable to create
    /// the object even though nothing here failed.</summary>
    public bool HandlersAvailable => ComHostAvailable && RuntimeAvailable;
}

public static class ShellRegistration
{
    /// <summary>The COM classes Explorer instantiates.</summary>
    public static string ThumbnailClsid => "{7F4A2C1E-5B3D-4E8A-9C6F-2D1B8E7A3F10}";
    public static string PreviewClsid => "{3C9D5E2A-8B41-4F6C-A7D3-5E2F1B9C4A21}";
    public const string ThumbnailHandlerKey = "{e357fccd-a995-4576-b01f-234630154e96}";
    public const string PreviewHandlerKey = "{8895b1c6-b41f-4c1c-a562-0d564250836f}";
    const string PrevHostAppId = "{6d2b5079-2f0b-48dd-ab7f-97cec514d30b}";

    [DllImport("shell32.dll")]
    static extern void SHChangeNotify(int eventId, uint flags, nint item1, nint item2);
    public const string CombineVerb = "AJPdf.Combine";
    public const string PdfAVerb = "AJPdf.PdfA";

    /// <summary>The comhost the two CLSIDs point at.</summary>
    public const string ComHostFileName = "PdfEngine.Shell.comhost.dll";
    public const string RuntimeConfigFileName = "PdfEngine.Shell.runtimeconfig.json";

    /// <summary>The comhost, or null when this install didn't ship it (or its
    /// runtime config).</summary>
    public static string? ComHostPath(string exePath)
    {
        // An exe path with no directory part yields null here, so both files are then looked up
        // relative to the current directory.
        var directory = Path.GetDirectoryName(exePath) ?? "";
        var comHost = Path.Combine(directory, ComHostFileName);
        var config = Path.Combine(directory, RuntimeConfigFileName);
        // Both files must exist: the comhost cannot start the managed class without its runtime
        // config, so a lone comhost counts as not shipped.
        return File.Exists(comHost) && File.Exists(config) ? comHost : null;
    }

    /// <summary>Pass a root other than HKCU to apply machine-wide.</summary>
    public static void RegisterContextMenu(RegistryKey root, string exePath,
        string combineLabel, string pdfaLabel)
    {
        // Quoted so a path with spaces stays one token, both as the command's program and as the
        // icon source.
        var quoted = $"\"{exePath}\"";
        Verb(root, CombineVerb, combineLabel, quoted, $"{quoted} --combine \"%1\"");
        Verb(root, PdfAVerb, pdfaLabel, quoted, $"{quoted} --pdfa \"%1\"");
    }

    static void Verb(RegistryKey root, string verb, string label, string icon, string command)
    {
        using var key = root.CreateSubKey(
            $@"Software\Classes\SystemFileAssociations\.pdf\shell\{verb}")!;
        key.SetValue("MUIVerb", label);
        key.SetValue("Icon", $"{icon},0");
        // Player lets a multi-file selection reach the verb, rather than Explorer capping how many
        // selected files the verb accepts.
        key.SetValue("MultiSelectModel", "Player");
        using var cmd = key.CreateSubKey("command")!;
        cmd.SetValue("", command);
    }

    public static void UnregisterContextMenu(RegistryKey root)
    {
        // False means a verb that is already absent is not an error, so unregistering twice is
        // harmless.
        root.DeleteSubKeyTree($@"Software\Classes\SystemFileAssociations\.pdf\shell\{CombineVerb}", false);
        root.DeleteSubKeyTree($@"Software\Classes\SystemFileAssociations\.pdf\shell\{PdfAVerb}", false);
    }

    /// <summary>The CLSID key carries no DLL of its own: it declares the comhost
    /// as the in-proc server. COM reads that, starts the comhost, and the
    /// comhost hosts the managed class.</summary>
    public static void RegisterThumbnails(RegistryKey root, string comHostPath)
    {
        // No AppID, so ComClass flags this class to load without process isolation.
        ComClass(root, ThumbnailClsid, "JALRINIA Pdf thumbnail provider", comHostPath, appId: null);
        // The document-class handler: Explorer binds to it per .pdf file.
        using var bind = root.CreateSubKey(
            $@"Software\Classes\.pdf\shellex\{ThumbnailHandlerKey}")!;
        bind.SetValue("", ThumbnailClsid);
    }

    public static void UnregisterThumbnails(RegistryKey root)
    {
        // The shellex binding goes first, so Explorer is never left pointing at a CLSID that is
        // already gone.
        root.DeleteSubKeyTree($@"Software\Classes\.pdf\shellex\{ThumbnailHandlerKey}", false);
        root.DeleteSubKeyTree($@"Software\Classes\CLSID\{ThumbnailClsid}", false);
    }

    public static void RegisterPreview(RegistryKey root, string comHostPath)
    {
        // The preview class is hosted through the fixed AppID rather than loaded in-process.
        ComClass(root, PreviewClsid, "JALRINIA Pdf preview handler", comHostPath,
            appId: PrevHostAppId);
        using (var bind = root.CreateSubKey(
            $@"Software\Classes\.pdf\shellex\{PreviewHandlerKey}")!)
            bind.SetValue("", PreviewClsid);
        // Explorer looks for preview handlers in this list as well as in the shellex binding, so
        // both are written.
        using var list = root.CreateSubKey(
            @"Software\Microsoft\Windows\CurrentVersion\PreviewHandlers")!;
        list.SetValue(PreviewClsid, "JALRINIA Pdf preview handler");
    }

    public static void UnregisterPreview(RegistryKey root)
    {
        root.DeleteSubKeyTree($@"Software\Classes\.pdf\shellex\{PreviewHandlerKey}", false);
        root.DeleteSubKeyTree($@"Software\Classes\CLSID\{PreviewClsid}", false);
        // The list key is shared with other handlers, so only this CLSID's value is removed, never
        // the key.
        using var list = root.OpenSubKey(
            @"Software\Microsoft\Windows\CurrentVersion\PreviewHandlers", true);
        list?.DeleteValue(PreviewClsid, false);
    }

    /// <summary>Writes the CLSID key with the comhost as its in-proc server.
    /// With an AppID the class is hosted through that AppID; without one it is
    /// flagged to load without process isolation.</summary>
    static void ComClass(RegistryKey root, string clsid, string name,
        string dll, string? appId)
    {
        using var clsidKey = root.CreateSubKey($@"Software\Classes\CLSID\{clsid}")!;
        clsidKey.SetValue("", name);
        // AppID and DisableProcessIsolation exclude each other here: a class gets exactly one of
        // the two.
        if (appId != null) clsidKey.SetValue("AppID", appId);
        else
            clsidKey.SetValue("DisableProcessIsolation", 1, RegistryValueKind.DWord);
        using var host = clsidKey.CreateSubKey("InProcServer32")!;
        host.SetValue("", dll);           // the comhost, as seen from the CLSID
        // Both lets COM create the object in either apartment model without marshalling.
        host.SetValue("ThreadingModel", "Both");
    }

    public static ShellRegistrationState State(RegistryKey root, string exePath)
    {
        // Only the Combine verb is probed; the two verbs are always written and removed together.
        var menu = root.OpenSubKey(
            $@"Software\Classes\SystemFileAssociations\.pdf\shell\{CombineVerb}") is { } m && Dispose(m);
        // A handler counts only when the shellex binding exists and its CLSID names an in-proc
        // server; either one alone is reported as false.
        var thumb = root.OpenSubKey(
            $@"Software\Classes\.pdf\shellex\{ThumbnailHandlerKey}") is { } t && Dispose(t)
            && Registered(root, ThumbnailClsid);
        var preview = root.OpenSubKey(
            $@"Software\Classes\.pdf\shellex\{PreviewHandlerKey}") is { } p && Dispose(p)
            && Registered(root, PreviewClsid);
        return new ShellRegistrationState(menu, thumb, preview,
            ComHostAvailable: ComHostPath(exePath) != null,
            RuntimeAvailable: SharedRuntime.Find() != null);
    }

    static bool Registered(RegistryKey root, string clsid)
    {
        using var s = root.OpenSubKey($@"Software\Classes\CLSID\{clsid}\InProcServer32");
        return s?.GetValue("") is string;   // the comhost the class points at
    }

    /// <summary>
    /// Lets a key opened inside a pattern match be closed within the expression; it always returns
    /// true.
    /// </summary>
    static bool Dispose(RegistryKey key) { key.Dispose(); return true; }

    /// <summary>After registration changes, so an already-running Explorer picks
    /// the handlers up without a restart.</summary>
    public static void NotifyShell()
    {
        // 0x08000000 is the association-changed event. Any failure is swallowed because a missed
        // refresh leaves the registry writes intact.
        try { SHChangeNotify(0x08000000, 0, 0, 0); } catch (Exception) { }
    }
}
