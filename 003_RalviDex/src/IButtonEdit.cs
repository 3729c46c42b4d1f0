/// <summary>
/// String-valued editor with paired subscribe and unsubscribe calls for button clicks.
/// </summary>
public interface IButtonEdit : IValueHolder<string>, IEditorBinding, IObservable
{
	void AddButtonClickHandler(ButtonClickHandler handler);

	void RemoveButtonClickHandler(ButtonClickHandler handler);
}
