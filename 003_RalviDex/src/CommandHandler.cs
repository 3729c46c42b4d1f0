/// <summary>
/// Told that a bound command (button or bar item) was carried out.
/// </summary>
public delegate void CommandHandler(IActivatable command);
