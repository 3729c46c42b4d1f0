/*
 * Asks the user for a string in an InputDialogForm owned by the active form. The value is passed
 * by ref and updated in place.
 */
using System.Windows.Forms;

public class InputDialogService : IPathResolver
{
	public bool TryResolve(string caption, string prompt, ref string value, bool allowEmpty = false)
	{
		InputDialogForm inputDialogForm = new InputDialogForm(Form.ActiveForm);
		inputDialogForm.AllowEmpty = allowEmpty;
		return inputDialogForm.PromptValue(caption, prompt, ref value);
	}
}
