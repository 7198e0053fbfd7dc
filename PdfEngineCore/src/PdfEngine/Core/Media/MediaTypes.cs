namespace PdfEngine.Core.Media;

public static class MediaTypes
{
    // Names seen in documents and from browsers, mapped to the names the players test for.
    private static readonly Dictionary<string, string> s_aliases = new()
    {
        ["audio/x-wav"] = "audio/wav", ["audio/wave"] = "audio/wav", ["audio/vnd.wave"] = "audio/wav",
        ["audio/mp3"] = "audio/mpeg", ["audio/x-mp3"] = "audio/mpeg", ["audio/mpeg3"] = "audio/mpeg",
        ["audio/x-mpeg"] = "audio/mpeg", ["audio/x-m4a"] = "audio/mp4", ["audio/m4a"] = "audio/mp4",
        ["audio/x-aac"] = "audio/aac", ["video/x-m4v"] = "video/mp4", ["audio/wma"] = "audio/x-ms-wma",
        ["video/avi"] = "video/x-msvideo", ["video/msvideo"] = "video/x-msvideo", ["video/3gp"] = "video/3gpp",
    };

    private static readonly Dictionary<string, string> s_extensions = new()
    {
        ["audio/wav"] = ".wav", ["audio/mpeg"] = ".mp3", ["audio/mp4"] = ".m4a", ["video/mp4"] = ".mp4",
        ["audio/aac"] = ".aac", ["video/3gpp"] = ".3gp", ["audio/x-ms-wma"] = ".wma", ["video/x-ms-wmv"] = ".wmv",
        ["video/x-msvideo"] = ".avi", ["video/quicktime"] = ".mov", ["video/mpeg"] = ".mpg",
    };

    /// <summary>Lower case, without parameters, with common aliases mapped to one name.</summary>
    public static string Normalize(string mime)
    {
        int semicolon = mime.IndexOf(';');
        string bare = (semicolon < 0 ? mime : mime[..semicolon]).Trim().ToLowerInvariant();
        return s_aliases.GetValueOrDefault(bare, bare);
    }

    /// <summary>The file extension with its dot, or empty for a type without one.</summary>
    public static string ExtensionFor(string mime) => s_extensions.GetValueOrDefault(Normalize(mime), "");
}
