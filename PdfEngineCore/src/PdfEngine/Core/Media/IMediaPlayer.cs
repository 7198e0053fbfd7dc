namespace PdfEngine.Core.Media;

/// <summary>Player states; the default value is <see cref="Closed"/>.</summary>
public enum MediaPlayerState { Closed, Opening, Ready, Playing, Paused, Ended, Error }

/// <summary>What to open: in-memory <see cref="Data"/>, else a <see cref="FilePath"/>, else an http(s) <see cref="Url"/>.</summary>
public sealed record MediaOpenRequest
{
    public byte[]? Data { get; init; }
    public string? FilePath { get; init; }
    public string? Url { get; init; }

    /// <summary>The media's own file name, used as a format hint; empty when unknown.</summary>
    public string FileName { get; init; } = "";

    public string MimeType { get; init; } = "";
    public double Volume { get; init; } = 1;
    public bool Muted { get; init; }
    public bool Loop { get; init; }
}

/// <summary>A caller-owned 32-bit BGRA buffer a player copies video frames into.</summary>
public readonly record struct MediaSurface(int Width, int Height, int Stride, nint Pixels);

public sealed class MediaPlayerException(string message, bool unsupported = false) : Exception(message)
{
    /// <summary>The media's format cannot be played here, as opposed to a failure while opening or playing it.</summary>
    public bool Unsupported { get; } = unsupported;
}

/// <summary>Plays one audio or video clip (a screen or sound annotation's media).</summary>
public interface IMediaPlayer : IDisposable
{
    event EventHandler<MediaPlayerState>? StateChanged;
    event EventHandler<TimeSpan>? PositionChanged;
    event EventHandler<string>? Failed;

    MediaPlayerState State { get; }
    Task OpenAsync(MediaOpenRequest request, CancellationToken cancellationToken = default);
    void Play();
    void Pause();
    void Stop();
    void Seek(TimeSpan position);
    TimeSpan Position { get; }
    TimeSpan Duration { get; }
    double Volume { get; set; }
    bool Muted { get; set; }
    bool Loop { get; set; }
    double Rate { get; set; }
    bool HasVideo { get; }
    bool HasAudio { get; }
    int VideoWidth { get; }
    int VideoHeight { get; }

    /// <summary>Copies the current video frame into <paramref name="surface"/>; false when there is no new one.</summary>
    bool TryRenderFrame(MediaSurface surface);
}
