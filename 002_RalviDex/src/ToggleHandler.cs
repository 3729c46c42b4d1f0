/// <summary>
/// Public callback signature taking one boolean value and returning nothing.
/// </summary>
public delegate void ToggleHandler(bool value);
