namespace PdfEngine.Windows;

/// <summary>
/// Language and Gender are carried as plain strings, taken as the platform reports them.
/// </summary>
public sealed record SpeechVoice(string Id, string DisplayName, string Language, string Gender);
