/// <summary>
/// Callback signature taking an integer index, a string value and a boolean flag.
/// </summary>
internal delegate void ChangeHandler2(int index, string value, bool flag);
