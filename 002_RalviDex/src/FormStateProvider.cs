/*
 * Answers ISchemaLookup questions with modal dialogs owned by the currently active form: one
 * three-way choice mapped onto CloseChoice, and one confirmation returned as a bool.
 */
using System;
using System.Windows.Forms;

internal sealed class FormStateProvider : ISchemaLookup
{
    public FormStateProvider()
    {
    }

    public CloseChoice ResolveState(string message)
    {
        MessageDialog2 dialog = new MessageDialog2(Form.ActiveForm);
        return ToCloseChoice(dialog.ShowYesNoCancel(message));
    }

    public bool IsActive(string message)
    {
        MessageDialog2 dialog = new MessageDialog2(Form.ActiveForm);
        return dialog.ConfirmYesNo(message);
    }

    /// <summary>
    /// Maps each DialogChoice to the CloseChoice of the same name; any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static CloseChoice ToCloseChoice(DialogChoice myResult)
    {
        switch (myResult)
        {
            case DialogChoice.Success:
                return CloseChoice.Success;
            case DialogChoice.Failure:
                return CloseChoice.Failure;
            case DialogChoice.Cancel:
                return CloseChoice.Cancel;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
