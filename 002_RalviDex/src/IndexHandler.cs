/// <summary>
/// Callback signature taking one integer index and returning nothing.
/// </summary>
internal delegate void IndexHandler(int index);
