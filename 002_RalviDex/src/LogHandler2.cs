/// <summary>
/// Callback signature carrying an integer code plus title and text strings.
/// </summary>
internal delegate void LogHandler2(int code, string title, string text);
