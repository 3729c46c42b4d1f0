/// <summary>
/// Callback signature taking one integer level and returning nothing.
/// </summary>
internal delegate void LevelHandler(int level);
