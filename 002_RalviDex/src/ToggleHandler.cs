/// <summary>
/// Callback that receives a boolean value.
/// </summary>
internal delegate void ToggleHandler(bool value);
