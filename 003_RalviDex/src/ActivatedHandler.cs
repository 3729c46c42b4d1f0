/// <summary>
/// Asked before a bound command is carried out; setting cancel stops it.
/// </summary>
public delegate void ActivatedHandler(IActivatable command, ref bool cancel);
