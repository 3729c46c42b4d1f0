/// <summary>
/// Callback signature taking one message string and returning nothing.
/// </summary>
internal delegate void MessageHandler3(string message);
