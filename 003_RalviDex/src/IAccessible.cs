/// <summary>
/// A modal dialog view: shown and cancelled by its presenter, with its OK and Cancel buttons
/// reached as bindings (DialogForm provides all four).
/// </summary>
public interface IAccessible
{
	void ShowForm();

	void CancelForm();

	IColumnView GetOkBinding();

	IColumnView GetCancelBinding();
}
