/*
 * Wraps the Media Foundation Media Engine to open media from an in-memory buffer, a local file or
 * an http(s) URL, drive playback, and copy decoded video frames into a caller-supplied pixel
 * surface. OpenAsync creates the engine with a Notify callback and hands the source to
 * StartLoading. It then waits until the callback's loaded-metadata event completes the _opened
 * task, after which ReadMetadata caches duration, track presence and video size and moves the
 * player to Ready. Engine events arrive on the engine's own thread and update the shared state,
 * the duration flag and the failure path through Notify, while transport methods change state
 * directly from the caller. Dispose shuts the engine down, releases the COM objects the player
 * holds and detaches the callback so late events are dropped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.Graphics.Imaging;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.System.Com;
using PdfEngine.Core.Media;

namespace PdfEngine.Windows;

/// <summary>
/// Plays audio and video through Media Foundation's Media Engine: the one API that can play
/// in-memory streams, frame-serves and needs no control or window of its own. Decoding runs
/// on the engine's internal threads, so play and pause never block the UI.
/// </summary>
public sealed class MediaFoundationPlayer : IMediaPlayer
{
    private const uint MfVersion = (2 << 16) | 112;        // 0x00020070
    /// <summary>
    /// Holds 0 before any attempt, 1 after a successful startup and -1 after a failure; a failure
    /// is cached, so startup is not retried for the rest of the process.
    /// </summary>
    private static int s_started;
    private static readonly object s_startLock = new();

    /// <summary>Starts Media Foundation once for the process.</summary>
    internal static bool EnsureStarted()
    {
        // This is a fast path without the lock; the second check inside the lock keeps a thread
        // that waited there from calling MFStartup a second time.
        if (s_started != 0) return s_started > 0;
        lock (s_startLock)
        {
            if (s_started != 0) return s_started > 0;
            try
            {
                var hr = PInvoke.MFStartup(MfVersion, 0);
                // A failing HRESULT is recorded as -1 instead of thrown, so callers only ever see
                // false.
                s_started = hr.Succeeded ? 1 : -1;
            }
            catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException)
            {
                s_started = -1;                            // mfplat.dll genuinely absent
            }
            return s_started > 0;
        }
    }

    /// <summary>IMFMediaEngine::CanPlayType asks the decoders, not just the file extension.</summary>
    internal static unsafe bool ProbeCanPlay(string mime)
    {
        // Builds a throwaway engine whose callback has no owner, so any events it raises are
        // ignored; the finally block shuts it down and releases it whatever the outcome.
        if (!EnsureStarted()) return false;
        IMFMediaEngine? engine = null;
        try
        {
            engine = CreateEngine(new Notify(null), out var attributes);
            Marshal.ReleaseComObject(attributes);
            var bstr = System.Runtime.InteropServices.Marshal.StringToBSTR(mime);
            try
            {
                MF_MEDIA_ENGINE_CANPLAY result;
                engine.CanPlayType(new BSTR((char*)bstr), &result);
                // Any answer other than NOT_SUPPORTED, that is maybe or probably, counts as
                // playable.
                return result != MF_MEDIA_ENGINE_CANPLAY.MF_MEDIA_ENGINE_CANPLAY_NOT_SUPPORTED;
            }
            finally { System.Runtime.InteropServices.Marshal.FreeBSTR(bstr); }
        }
        catch (COMException)
        {
            // Some builds of mfmediaengine refuse the probe and fail instead of answering
            // NOT_SUPPORTED. Fall back to the containers and codecs Media Foundation is
            // known to handle, so audio still plays on those machines.
            return PdfEngine.Core.Media.MediaTypes.Normalize(mime) is
                "audio/wav" or "audio/mp4" or "video/mp4" or "audio/aac" or "audio/mpeg"
                or "video/3gpp" or "audio/x-ms-wma" or "video/x-ms-wmv" or "video/x-msvideo";
        }
        finally
        {
            if (engine is not null)
            {
                // Shutdown errors are swallowed so that the release still runs.
                try { engine.Shutdown(); } catch (COMException) { }
                Marshal.ReleaseComObject(engine);
            }
        }
    }

    /// <summary>
    /// When set, the engine is created muted, which is what the software-renderer
    /// sandboxes need.
    /// </summary>
    internal static bool SoftwareOnly =>
        Environment.GetEnvironmentVariable("DALDAVAN_UI_SANDBOX") == "1" ||
        Environment.GetEnvironmentVariable("DALDAVAN_MEDIA_SOFTWARE") == "1";

    /// <summary>
    /// Forces mute when SoftwareOnly is set or the muted variable is exactly "1"; otherwise the
    /// engine is created with no flags.
    /// </summary>
    private static uint CreateFlags
        => SoftwareOnly || Environment.GetEnvironmentVariable("DALDAVAN_MEDIA_MUTED") == "1"
            ? (uint)MF_MEDIA_ENGINE_CREATEFLAGS.MF_MEDIA_ENGINE_FORCEMUTE
            : 0;

    /// <summary>
    /// Creates the Media Engine through its class factory, with the callback and the
    /// BGRA video output format set on its attributes.
    /// </summary>
    private static unsafe IMFMediaEngine CreateEngine(Notify notify,
                                                      out IMFAttributes attributes)
    {
        // The two initial slots are for the two attributes set below: the callback and the output
        // format.
        PInvoke.MFCreateAttributes(out attributes, 2).ThrowOnFailure();
        var cb = PInvoke.MF_MEDIA_ENGINE_CALLBACK;
        // The engine reports every event through this object's EventNotify.
        attributes.SetUnknown(&cb, notify);
        var fmt = PInvoke.MF_MEDIA_ENGINE_VIDEO_OUTPUT_FORMAT;
        // BGRA output matches the 32bpp PBGRA bitmap that TryRenderFrame transfers frames into.
        attributes.SetUINT32(&fmt, (uint)DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM);
        var factoryIid = typeof(IMFMediaEngineClassFactory).GUID;
        PInvoke.CoCreateInstance(PInvoke.CLSID_MFMediaEngineClassFactory,
            null, CLSCTX.CLSCTX_INPROC_SERVER, factoryIid,
            out var factoryObj).ThrowOnFailure();
        var factory = (IMFMediaEngineClassFactory)factoryObj;
        try
        {
            // The factory is released in finally whether CreateInstance succeeds or throws; the
            // caller owns the returned engine.
            factory.CreateInstance(CreateFlags, attributes, out var engine);
            return engine;
        }
        finally { Marshal.ReleaseComObject(factory); }
    }

    // ---------- state ----------

    public event EventHandler<MediaPlayerState>? StateChanged;
    public event EventHandler<TimeSpan>? PositionChanged;
    public event EventHandler<string>? Failed;

    public MediaPlayerState State => _state;

    public async Task OpenAsync(MediaOpenRequest request, CancellationToken cancellationToken = default)
    {
        // Each player opens a single source; a second call throws instead of replacing the engine.
        if (_engine is not null) throw new InvalidOperationException("already open");
        if (!EnsureStarted())
            throw new MediaPlayerException("Media Foundation is not available on this system");
        SetState(MediaPlayerState.Opening);
        // RunContinuationsAsynchronously keeps the rest of OpenAsync off the engine's callback
        // thread when Notify completes this task.
        _opened = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        _notify = new Notify(this);
        _engine = CreateEngine(_notify, out var attributes);
        Marshal.ReleaseComObject(attributes);
        // The volume is clamped to 0..1, so 1.5 becomes 1 and -0.2 becomes 0.
        _volume = Math.Clamp(request.Volume, 0, 1);
        _muted = request.Muted;
        _loop = request.Loop;
        _engine.SetMuted(_muted);
        _engine.SetVolume(_volume);
        _engine.SetLoop(_loop);
        // Auto-play is off, so opening stops at Ready and playback starts only through Play.
        _engine.SetAutoPlay(false);

        // Throws MediaPlayerException for missing input, a missing file or a COM failure while
        // setting the source.
        StartLoading(request);
        // Cancelling the caller's token cancels _opened, so the await below throws
        // OperationCanceledException.
        using var cancel = cancellationToken.Register(() => _opened.TrySetCanceled());
        // The 20-second delay ignores the caller's token, so cancellation reaches OpenAsync only
        // through _opened.
        var timeout = Task.Delay(TimeSpan.FromSeconds(20), CancellationToken.None);
        // If the timeout finishes first, the state becomes Error and the open fails with a timeout
        // message.
        if (await Task.WhenAny(_opened.Task, timeout) != _opened.Task)
        {
            SetState(MediaPlayerState.Error);
            throw new MediaPlayerException("the media did not open in time");
        }
        // Rethrows the exception that Fail stored or the cancellation; it returns normally only
        // after LOADEDMETADATA.
        await _opened.Task;
        // Runs after the metadata has loaded, so the engine can report duration, tracks and video
        // size.
        ReadMetadata();
    }

    private unsafe void StartLoading(MediaOpenRequest request)
    {
        var mediaEngine = _engine!;
        // The name serves only as the URL hint for a byte-stream source; with no file name it
        // becomes "media" plus an extension derived from the MIME type.
        var name = request.FileName.Length > 0
            ? request.FileName : "media" + PdfEngine.Core.Media.MediaTypes.ExtensionFor(request.MimeType);
        try
        {
            // Data takes precedence over FilePath, and FilePath over Url; the first one present is
            // used.
            if (request.Data is { } data)
            {
                // The stream and the byte stream keep referring to the buffer for as long
                // as the engine lives: stash both and release them at Dispose.
                _memStream = PInvoke.SHCreateMemStream(data);
                if (_memStream is null) throw new MediaPlayerException("out of memory");
                PInvoke.MFCreateMFByteStreamOnStream(_memStream, out var byteStream)
                    .ThrowOnFailure();
                _byteStream = byteStream;
                // The content type is set only when a MIME type was given and the byte stream
                // exposes IMFAttributes.
                if (request.MimeType.Length > 0 &&
                    byteStream as IMFAttributes is { } bsAttributes)
                {
                    var key = PInvoke.MF_BYTESTREAM_CONTENT_TYPE;
                    // fixed pins the normalized string only for the duration of the SetString
                    // call.
                    fixed (char* mime = PdfEngine.Core.Media.MediaTypes.Normalize(request.MimeType))
                        bsAttributes.SetString(&key, new PCWSTR(mime));
                }
                var urlB = System.Runtime.InteropServices.Marshal.StringToBSTR(name);
                try { ((IMFMediaEngineEx)mediaEngine).SetSourceFromByteStream(byteStream, new BSTR((char*)urlB)); }
                finally { System.Runtime.InteropServices.Marshal.FreeBSTR(urlB); }
            }
            else if (request.FilePath is { Length: > 0 } path)
            {
                if (!File.Exists(path))
                    throw new MediaPlayerException("file not found: " + path);
                // A local path is made absolute and passed as a file URI.
                var urlB = System.Runtime.InteropServices.Marshal.StringToBSTR(new Uri(Path.GetFullPath(path)).AbsoluteUri);
                try { mediaEngine.SetSource(new BSTR((char*)urlB)); }
                finally { System.Runtime.InteropServices.Marshal.FreeBSTR(urlB); }
            }
            else if (request.Url is { Length: > 0 } url && Uri.TryCreate(url, UriKind.Absolute, out var u)
                     && (u.Scheme == Uri.UriSchemeHttp || u.Scheme == Uri.UriSchemeHttps))
            {
                // Only absolute http and https URLs get here; any other scheme falls through to
                // "nothing to open".
                var urlB = System.Runtime.InteropServices.Marshal.StringToBSTR(u.AbsoluteUri);
                try { mediaEngine.SetSource(new BSTR((char*)urlB)); }
                finally { System.Runtime.InteropServices.Marshal.FreeBSTR(urlB); }
            }
            else
            {
                throw new MediaPlayerException("nothing to open");
            }
        }
        catch (COMException e)
        {
            // Fail sets Error, faults _opened and raises Failed before the exception carrying the
            // HRESULT text propagates out of OpenAsync.
            Fail(e.Message, unsupported: true);
            throw new MediaPlayerException(Describe(e.HResult), true);
        }
    }

    private unsafe void ReadMetadata()
    {
        var mediaEngine = _engine;
        if (mediaEngine is null) return;
        var d = mediaEngine.GetDuration();
        // A NaN, infinite, zero or negative duration is stored as zero.
        _duration = double.IsFinite(d) && d > 0 ? TimeSpan.FromSeconds(d) : TimeSpan.Zero;
        // Clears the flag because the duration has just been read.
        _durationDirty = false;
        _hasVideo = mediaEngine.HasVideo();
        _hasAudio = mediaEngine.HasAudio();
        if (_hasVideo)
        {
            uint w, h;
            // Only queried when a video track exists; otherwise the size stays 0 by 0.
            mediaEngine.GetNativeVideoSize(&w, &h);
            _videoW = (int)w;
            _videoH = (int)h;
        }
        SetState(MediaPlayerState.Ready);
    }

    /// <summary>
    /// Maps three HRESULTs to readable text; any other code is shown as eight hex digits, so
    /// -2147467259 becomes "Media Foundation error 0x80004005".
    /// </summary>
    private static string Describe(int hr) => (uint)hr switch
    {
        0xC00D36B4 => "the format is not supported",
        0xC00D36C4 => "the format is not supported (no decoder or unknown container)",
        0xC00D5212 => "no decoder for this format is installed",  // MF_E_TOPO_CODEC_NOT_FOUND
        _ => $"Media Foundation error 0x{hr:X8}",
    };

    /// <summary>
    /// May run on the engine's callback thread through Notify; TrySetException does nothing once
    /// the open has already completed.
    /// </summary>
    private void Fail(string message, bool unsupported = false)
    {
        SetState(MediaPlayerState.Error);
        _opened?.TrySetException(new MediaPlayerException(message, unsupported));
        Failed?.Invoke(this, message);
    }

    private void SetState(MediaPlayerState s)
    {
        // Events fire only on a real change, so repeating a state raises nothing.
        if (_state == s) return;
        _state = s;
        StateChanged?.Invoke(this, s);
    }

    // ---------- transport ----------

    public void Play()
    {
        if (_engine is null) return;
        // After Ended, playback restarts from the beginning.
        if (_state == MediaPlayerState.Ended) _engine.SetCurrentTime(0);
        _engine.Play();
        // Makes the next TryRenderFrame transfer a frame even if the timestamp has not moved.
        _forceFrame = true;
        // The state is set at once; the engine's later PLAYING event repeats it and, thanks to
        // SetState's check, raises no second notification.
        SetState(MediaPlayerState.Playing);
    }

    public void Pause()
    {
        if (_engine is null) return;
        _engine.Pause();
        SetState(MediaPlayerState.Paused);
    }

    public void Stop()
    {
        if (_engine is null) return;
        // Stop is a pause plus a rewind and leaves the player Paused, not in a separate stopped
        // state.
        _engine.Pause();
        _engine.SetCurrentTime(0);
        _forceFrame = true;
        SetState(MediaPlayerState.Paused);
        PositionChanged?.Invoke(this, TimeSpan.Zero);
    }

    public void Seek(TimeSpan position)
    {
        if (_engine is null) return;
        // With a 10 s duration, Seek(-2 s) goes to 0 and Seek(15 s) to 10; with an unknown (zero)
        // duration only the lower bound applies.
        var seconds = Math.Max(0, position.TotalSeconds);
        if (_duration > TimeSpan.Zero) seconds = Math.Min(seconds, _duration.TotalSeconds);
        _engine.SetCurrentTime(seconds);
        _forceFrame = true;
        // Leaving Ended keeps the next Play from rewinding to zero and discarding the seek.
        if (_state == MediaPlayerState.Ended) SetState(MediaPlayerState.Paused);
        PositionChanged?.Invoke(this, TimeSpan.FromSeconds(seconds));
    }

    public TimeSpan Position
    {
        get
        {
            if (_engine is null) return TimeSpan.Zero;
            var s = _engine.GetCurrentTime();
            // A NaN, infinite or non-positive time reads as zero.
            return double.IsFinite(s) && s > 0 ? TimeSpan.FromSeconds(s) : TimeSpan.Zero;
        }
    }

    public TimeSpan Duration
    {
        get
        {
            // The callback thread sets the flag on DURATIONCHANGE; the duration is re-read lazily
            // here on the next access.
            if (_durationDirty && _engine is { } e)
            {
                var d = e.GetDuration();
                // An invalid new value keeps the previous duration but still clears the flag.
                if (double.IsFinite(d) && d > 0) _duration = TimeSpan.FromSeconds(d);
                _durationDirty = false;
            }
            return _duration;
        }
    }

    private double _volume = 1;
    public double Volume
    {
        get => _volume;
        // Without an engine only the field changes, and OpenAsync overwrites it from the request.
        set { _volume = Math.Clamp(value, 0, 1); _engine?.SetVolume(_volume); }
    }

    private bool _muted;
    public bool Muted
    {
        get => _muted;
        set { _muted = value; _engine?.SetMuted(value); }
    }

    private bool _loop;
    public bool Loop
    {
        get => _loop;
        set { _loop = value; _engine?.SetLoop(value); }
    }

    private double _rate = 1;
    public double Rate
    {
        get => _rate;
        // A rate outside (0, 16] falls back to 1: 0 or 20 become 1, while 2.5 is kept.
        set { _rate = value is > 0 and <= 16 ? value : 1; _engine?.SetPlaybackRate(_rate); }
    }

    public bool HasVideo => _hasVideo;
    public bool HasAudio => _hasAudio;
    public int VideoWidth => _videoW;
    public int VideoHeight => _videoH;

    // ---------- frames ----------

    private long _lastPts = long.MinValue;
    /// <summary>
    /// Starts true, so the first call always transfers a frame.
    /// </summary>
    private bool _forceFrame = true;

    public unsafe bool TryRenderFrame(MediaSurface surface)
    {
        // Nothing is drawn without a video track or a surface with positive size and pixels.
        if (_engine is null || !_hasVideo || surface.Width <= 0
            || surface.Height <= 0 || surface.Pixels == nint.Zero) return false;

        // Ask a VideoStreamTick what the next frame's timestamp will be without taking a
        // frame yet, and skip the transfer when nothing changed.
        long pts;
        // A failing tick is treated as having no frame to draw.
        try { _engine.OnVideoStreamTick(out pts); }
        catch (COMException) { return false; }
        // The transfer is skipped only when the bitmap already matches the surface size, nothing
        // forced a frame and the timestamp is unchanged.
        if (_frame is not null && _frameW == surface.Width && _frameH == surface.Height
            && !_forceFrame && pts == _lastPts) return false;

        try
        {
            // The frame is scaled into the full surface rectangle, so the bitmap always has the
            // surface's size.
            EnsureFrameBitmap(surface.Width, surface.Height);
            var dest = new RECT { left = 0, top = 0, right = surface.Width, bottom = surface.Height };
            // The bars are opaque black: the colour bytes are zero and the alpha is 255.
            var bg = new MFARGB { rgbAlpha = 255 };     // visible letterbox bars
            _engine.TransferVideoFrame(_frame!, null, &dest, &bg);
            // The timestamp is recorded only after a successful transfer.
            _lastPts = pts;
            _forceFrame = false;
            // Copy into the surface as opaque 32bpp in the surface's stride.
            CopyFrame(surface);
            return true;
        }
        catch (COMException)
        {
            // A failed transfer leaves _lastPts and _forceFrame unchanged, so the next call tries
            // again.
            return false;
        }
    }

    /// <summary>
    /// Holds the surface-sized WIC bitmap that the engine draws into, reused while the size stays
    /// the same.
    /// </summary>
    private IWICBitmap? _frame;
    private int _frameW, _frameH;
    private IWICImagingFactory? _wic;

    private unsafe void EnsureFrameBitmap(int w, int h)
    {
        if (_frame is not null && _frameW == w && _frameH == h) return;
        // The old bitmap is released before a bitmap of the new size replaces it.
        if (_frame is not null) Marshal.ReleaseComObject(_frame);
        // The WIC factory is created on first use and kept until Dispose.
        if (_wic is null)
        {
            var iid = typeof(IWICImagingFactory).GUID;
            PInvoke.CoCreateInstance(PInvoke.CLSID_WICImagingFactory, null,
                CLSCTX.CLSCTX_INPROC_SERVER, iid, out var o).ThrowOnFailure();
            _wic = (IWICImagingFactory)o;
        }
        // Premultiplied 32bpp BGRA, the same byte layout as the engine's BGRA output.
        var fmt = PInvoke.GUID_WICPixelFormat32bppPBGRA;
        _wic.CreateBitmap((uint)w, (uint)h, &fmt, WICBitmapCreateCacheOption.WICBitmapCacheOnLoad, out _frame);
        _frameW = w;
        _frameH = h;
    }

    private unsafe void CopyFrame(MediaSurface surface)
    {
        var rect = new WICRect { X = 0, Y = 0, Width = _frameW, Height = _frameH };
        // Takes a read lock on the whole bitmap; the lock object is released in finally.
        _frame!.Lock(&rect, (uint)WICBitmapLockFlags.WICBitmapLockRead, out var mapped);
        try
        {
            mapped.GetStride(out var srcStride);
            byte* src;
            mapped.GetDataPointer(out _, &src);
            // Rows are copied one at a time because the bitmap and surface strides can differ; a
            // 640-pixel row is 2560 bytes.
            var rowBytes = _frameW * 4;
            byte* d = (byte*)surface.Pixels;
            for (int y = 0; y < _frameH; y++)
            {
                Buffer.MemoryCopy(src + (long)y * srcStride, d + (long)y * surface.Stride, rowBytes, rowBytes);
                // The renderer expects an opaque bitmap.
                var row = d + (long)y * surface.Stride;
                // Every fourth byte, starting at offset 3, is a pixel's alpha and is forced to
                // 255.
                for (int x = 3; x < rowBytes; x += 4) row[x] = 255;
            }
        }
        finally { Marshal.FinalReleaseComObject(mapped); }
    }

    // ---------- teardown ----------

    public void Dispose()
    {
        // The field is cleared first, so any transport call after Dispose returns early.
        var e = _engine; _engine = null;
        if (e is not null)
        {
            try { e.Shutdown(); } catch (COMException) { }
            Marshal.ReleaseComObject(e);
        }
        if (_byteStream is not null) { Marshal.ReleaseComObject(_byteStream); _byteStream = null; }
        if (_memStream is not null) { Marshal.ReleaseComObject(_memStream); _memStream = null; }
        if (_frame is not null) { Marshal.ReleaseComObject(_frame); _frame = null; }
        if (_wic is not null) { Marshal.ReleaseComObject(_wic); _wic = null; }
        // Detaching the owner makes late engine events return without touching this player.
        if (_notify is not null) _notify.Owner = null;
        // A pending OpenAsync ends as cancelled.
        _opened?.TrySetCanceled();
        // The state is assigned directly, so no StateChanged event is raised for Closed.
        _state = MediaPlayerState.Closed;
    }

    private IStream? _memStream;
    private IMFMediaEngine? _engine;
    private IMFByteStream? _byteStream;
    private Notify? _notify;
    private TaskCompletionSource? _opened;
    private MediaPlayerState _state;
    private bool _hasVideo, _hasAudio;
    private TimeSpan _duration;
    /// <summary>
    /// Written by the engine's callback thread and read by the Duration getter.
    /// </summary>
    private volatile bool _durationDirty;
    private int _videoW, _videoH;

    /// <summary>
    /// One COM object per Media Engine. The callback can outlive the player (a shutdown may
    /// still be posting an event), so it calls through to the owner only while it is alive.
    /// </summary>
    [SuppressMessage("Interoperability", "CA1416", Justification = "Windows-only assembly")]
    private sealed unsafe class Notify : IMFMediaEngineNotify
    {
        public Notify(MediaFoundationPlayer? owner) => Owner = owner;
        public MediaFoundationPlayer? Owner { get; set; }

        /// <summary>
        /// Runs on the engine's thread; the owner is read once, so a concurrent Dispose cannot
        /// clear it partway through the switch.
        /// </summary>
        public void EventNotify(uint @event, nuint param1, uint param2)
        {
            var owner = Owner;
            if (owner is null) return;
            // The engine queues these on its own thread and may still deliver a few after
            // Shutdown, by which point the wrapped object is already gone. Swallow that
            // instead of letting it unwind into Media Foundation's message pump.
            try
            {
                switch ((MF_MEDIA_ENGINE_EVENT)@event)
                {
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_LOADEDMETADATA:
                        // Completing _opened resumes OpenAsync, which then reads the metadata.
                        owner._opened?.TrySetResult();
                        break;
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_DURATIONCHANGE:
                        owner._durationDirty = true;
                        break;
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_ERROR:
                        // param2 carries the error HRESULT, which is turned into a message and
                        // fails the player.
                        owner.Fail(Describe((int)param2), unsupported: true);
                        break;
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_PLAYING:
                        owner.SetState(MediaPlayerState.Playing);
                        break;
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_PAUSE:
                        // Only a pause while playing changes the state.
                        if (owner._state == MediaPlayerState.Playing)
                            owner.SetState(MediaPlayerState.Paused);
                        break;
                    case MF_MEDIA_ENGINE_EVENT.MF_MEDIA_ENGINE_EVENT_ENDED:
                        // When looping, the engine restarts on its own, so the state stays
                        // Playing.
                        if (!owner._loop) owner.SetState(MediaPlayerState.Ended);
                        break;
                }
            }
            catch (COMException) { }
            catch (InvalidComObjectException) { }
        }
    }
}
