/// <summary>
/// Asks listeners (the start page) to refresh after the workspace options changed.
/// </summary>
public delegate void RefreshRequestedHandler();
