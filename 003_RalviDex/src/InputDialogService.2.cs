/// <summary>
/// Prompts for a value through a dialog owned by the active form; value is passed in and returned
/// by ref.
/// </summary>
internal class InputDialogService : IPathResolver
{
    public bool TryResolve(string caption, string prompt, ref string value, bool allowEmpty = false)
    {
        InputDialogForm inputDialogForm = new InputDialogForm(System.Windows.Forms.Form.ActiveForm);
        inputDialogForm.AllowEmpty = allowEmpty;
        return inputDialogForm.PromptValue(caption, prompt, ref value);
    }
}
