/// <summary>
/// Told that a run is starting.
/// </summary>
public delegate void StartingHandler();
