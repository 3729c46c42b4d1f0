/// <summary>A connect step's message; isFinal marks the last one.</summary>
internal delegate void ConnectProgressHandler(string message, bool isFinal);
