/// <summary>
/// Callback signature reporting a message with current, total and step integers.
/// </summary>
internal delegate void ProgressHandler3(string message, int current, int total, int step);
