namespace PdfEngine.NativeHost;

public sealed class HostOptions
{
    // Scratch directory for queued downloads and conversion results.
    public required string WorkDir { get; init; }

    // Where a conversion lands when the extension gives no save path.
    public required string DefaultSaveDir { get; init; }

    // Response transfers: capped count and total bytes so a runaway queue
    // cannot exhaust memory or disk.
    public long MaxTransferBytes { get; init; } = 512L * 1024 * 1024;
    /// <summary>
    /// The transfer count and byte total are separate caps; either one alone can stop further
    /// responses.
    /// </summary>
    public int MaxTransfers { get; init; } = 4;

    /// <summary>
    /// The default is 256 MiB, half of the 512 MiB transfer total.
    /// </summary>
    public long MaxDownloadBytes { get; init; } = 256L * 1024 * 1024;
    public int MaxUrls { get; init; } = 50;

    // A queue idle this long is swept.
    public TimeSpan IdleTimeout { get; init; } = TimeSpan.FromMinutes(10);

    // Response framing deadlines.
    public TimeSpan WriteTimeout { get; init; } = TimeSpan.FromMinutes(1);

    // Backstop for a hung render. The extension disables its own actions
    // after this long, so the host must not keep burning CPU beyond it.
    public TimeSpan ConversionTimeout { get; init; } = TimeSpan.FromMinutes(5);
}

public sealed class HostRequestException : Exception
{
    /// <summary>
    /// The code travels separately from the message so the extension can branch on it without
    /// parsing text.
    /// </summary>
    public HostRequestException(string code, string message) : base(message) =>
        Code = code;

    // Machine-readable, surfaced to the extension as errorCode.
    public string Code { get; }
}
