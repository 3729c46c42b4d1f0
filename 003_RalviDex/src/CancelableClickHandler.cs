/// <summary>
/// Asked before a click is carried out; setting cancel stops it.
/// </summary>
public delegate void CancelableClickHandler(ITextEdit sender, ref bool cancel);
