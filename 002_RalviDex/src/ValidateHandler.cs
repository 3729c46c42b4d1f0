/// <summary>
/// Callback that returns its result through the out boolean, so each handler must assign it before
/// returning.
/// </summary>
internal delegate void ValidateHandler(out bool isValid);
