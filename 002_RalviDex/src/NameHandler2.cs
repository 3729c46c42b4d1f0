/// <summary>
/// Callback signature taking one name string and returning nothing.
/// </summary>
internal delegate void NameHandler2(string name);
