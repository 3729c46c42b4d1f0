/// <summary>
/// A text edit or button was validated (clicked); the sender is the edit itself.
/// </summary>
public delegate void ActionHandler2(ITextEdit sender);
