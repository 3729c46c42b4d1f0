/// <summary>
/// Told that something happened; carries nothing.
/// </summary>
public delegate void SimpleCallback();
