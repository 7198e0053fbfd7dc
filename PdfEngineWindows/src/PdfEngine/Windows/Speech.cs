using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Media.Playback;
using Windows.Media.SpeechSynthesis;

namespace PdfEngine.Windows;

/// <summary>A selectable text-to-speech voice.</summary>
/// <remarks>Language and Gender are carried as plain strings, taken as the platform reports them.</remarks>
public sealed record SpeechVoice(string Id, string DisplayName, string Language, string Gender);

/// <summary>
///  Read-aloud back end using the Windows.Media.SpeechSynthesis runtime API, played through a MediaPlayer.
///  Synthesizes one sentence at a time so position can be tracked and paused / resumed. Rate is a multiplier
///  clamped to 0.5×–2×.
/// </summary>
public sealed class WindowsSpeech : IDisposable
{
  /// <summary>
  /// One synthesizer is reused for every sentence, so voice and rate set for one sentence carry
  /// over to the next.
  /// </summary>
  private readonly SpeechSynthesizer _synth = new();
  private MediaPlayer? _player;
  private List<string> _sentences = [];
  /// <summary>
  /// -1 means idle; 0..Count-1 is the sentence being spoken or waiting to resume.
  /// </summary>
  private int _index = -1;
  /// <summary>
  /// Bumped by Speak, Resume and Stop; a playback loop whose captured session no longer matches
  /// exits without touching state or raising callbacks.
  /// </summary>
  private int _session;
  /// <summary>Held while the playback loop or Stop changes the session and index.</summary>
  private readonly object _gate = new();
  private Action<int>? _onSentence;
  private Action? _onDone;

  public double Rate { get; set; } = 1.0;
  public string? VoiceId { get; set; }

  /// <summary>True when at least one speech voice is installed.</summary>
  public static bool IsAvailable { get { try { return SpeechSynthesizer.AllVoices.Count > 0; } catch { return false; } } }

  public static IReadOnlyList<SpeechVoice> Voices
  {
    get
    {
      try { return [.. SpeechSynthesizer.AllVoices.Select(v => new SpeechVoice(v.Id, v.DisplayName, v.Language, v.Gender.ToString()))]; }
      catch { return [];}
    }
  }

  /// <summary>True from a Speak call until playback finishes or Stop() — doesn't go false between sentences.</summary>
  public bool IsSpeaking => _index >= 0 && _index < _sentences.Count;
  public bool IsPaused { get; private set; }

  public int CurrentSentence => _index;
  public int SentenceCount => _sentences.Count;

  public void Speak(IEnumerable<string> sentences, Action<int> onSentence, Action onDone)
  {
    Stop();
    // Blank entries are dropped, so indices passed to onSentence refer to this filtered list, not
    // the caller's sequence.
    _sentences = [.. sentences.Where(s => !string.IsNullOrWhiteSpace(s))];
    _onSentence = onSentence; _onDone = onDone; _index = 0; IsPaused = false;
    // Stop() has already bumped the session; this takes a fresh one so the old loop sees a
    // mismatch and quits.
    int session = ++_session;
    // An empty list finishes at once: onDone fires synchronously and IsSpeaking stays false.
    if (_sentences.Count == 0) { _index = -1; onDone?.Invoke(); return; }
    _ = PlayFromAsync(session);
  }

  private async Task PlayFromAsync(int session)
  {
    try
    {
      // Re-checked each pass because Stop or a new Speak can change the session or index while a
      // sentence is playing.
      while (session == _session && _index >= 0 && _index < _sentences.Count)
      {
        _onSentence?.Invoke(_index);
        await PlayOneAsync(_sentences[_index], session).ConfigureAwait(false);
        lock (_gate)
        {
          if (session != _session) return;                    // stopped / new session
          if (IsPaused) return;                               // paused — Resume() continues from _index
          _index++;
        }
      }
    }
    catch { /* synthesis failure */ }
    // Synthesis exceptions are swallowed and end the run as if it had finished normally.
    if (session == _session) { _index = -1; _onDone?.Invoke(); }
  }

  private async Task PlayOneAsync(string text, int session)
  {
    var synth = _synth;
    // An unknown VoiceId is ignored and the previous voice stays selected.
    if (VoiceId is { } id)
    {
      var v = SpeechSynthesizer.AllVoices.FirstOrDefault(x => x.Id == id);
      if (v != null) synth.Voice = v;
    }
    synth.Options.SpeakingRate = Math.Clamp(Rate, 0.5, 2.0);
    var stream = await synth.SynthesizeTextToStreamAsync(text);   // wav
    try
    {
      // Checked after the await because Stop may have run during synthesis; the stream is still
      // disposed by the finally.
      if (session != _session) return;
      var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
      var player = new MediaPlayer { AutoPlay = false };
      player.MediaEnded += (_, _) => done.TrySetResult(true);
      player.MediaFailed += (_, _) => done.TrySetResult(false);
      player.Source = global::Windows.Media.Core.MediaSource.CreateFromStream(stream, stream.ContentType);
      _player = player;
      // A clip synthesized while paused waits for Resume() to play it.
      if (!IsPaused) player.Play();
      // The timeout guards against a player that never raises MediaEnded or MediaFailed; e.g. a
      // 500-character sentence waits at most 60 + 100 = 160 s of playing. It starts again while
      // paused, so a long pause keeps the clip for Resume().
      while (await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(60 + text.Length / 5.0))).ConfigureAwait(false) != done.Task
             && IsPaused && session == _session) { }
      if (!done.Task.IsCompleted) done.TrySetResult(false);
      // Only cleared if Stop or a later clip has not already replaced it.
      if (ReferenceEquals(_player, player)) _player = null;
      player.Dispose();
    }
    finally { stream.Dispose(); }
  }

  /// <summary>Pause playback in place; Resume() continues from the current sentence.</summary>
  public void Pause()
  {
    if (!IsSpeaking || IsPaused) return;
    IsPaused = true;
    try { _player?.Pause(); } catch { }
  }

  public void Resume()
  {
    if (!IsSpeaking || !IsPaused) return;
    IsPaused = false;
    // A live clip (paused mid-sentence, or synthesized while paused) resumes, and the
    // PlayFromAsync loop still waiting on it goes on to the next sentence when it ends.
    if (_player is { } p) { try { p.Play(); return; } catch { } }   // resume the clip mid-sentence
    // No clip in flight (e.g. paused between sentences) — continue with the next sentence.
    _index++;
    // A new session keeps any older loop from also advancing the index.
    var s = _session + 1; _session = s; _ = PlayFromAsync(s);
  }

  public void Stop()
  {
    bool wasSpeaking;
    MediaPlayer? p;
    lock (_gate)
    {
      _session++;
      // Captured before _index is reset, so onDone fires only when something was actually speaking.
      wasSpeaking = IsSpeaking;
      _index = -1; IsPaused = false;
      p = _player; _player = null;
    }
    if (p != null) { try { p.Pause(); p.Dispose(); } catch { } }
    if (wasSpeaking) _onDone?.Invoke();
  }

  public void Dispose() { Stop(); _synth.Dispose(); }
}
