/// <summary>
/// Told that a control binding's state (text, enabled, visible, read-only) changed.
/// </summary>
public delegate void NotifiedHandler(object sender);
