/// <summary>
/// Observable text edit: focus, get or set text, and subscribe to text-changed and validated
/// events.
/// </summary>
public interface ITextEdit : IObservable
{
	void Focus();

	string GetEditText();

	void SetEditText(string text);

	void AddEditTextChangedHandler(CancelableClickHandler handler);

	void RemoveEditTextChangedHandler(CancelableClickHandler handler);

	void AddEditValidatedHandler(ActionHandler2 handler);

	void RemoveEditValidatedHandler(ActionHandler2 handler);
}
