/// <summary>
/// A message of the document exporter with its kind (Info, Warning, Error or Success).
/// </summary>
internal delegate void ExportMessageCallback(string message, MessageKind kind);
