/*
 * Asks the user through dialogs owned by the active form. Lookup offers Yes, No and Cancel and
 * maps the answer to a ConfirmationResult, while Contains returns the boolean answer of a yes/no
 * dialog.
 */
using System;

internal class ConfirmationDialogService : ISettingLookup
{
    public ConfirmationResult Lookup(string text)
    {
        // Form.ActiveForm is null when no form of the application is active, so the dialog can be
        // created without an owner.
        ConfirmationDialog confirmationDialog = new ConfirmationDialog(System.Windows.Forms.Form.ActiveForm);
        return ConfirmationDialogService.ToConfirmationResult(confirmationDialog.AskWithCancel(text));
    }

    public bool Contains(string text)
    {
        ConfirmationDialog confirmationDialog = new ConfirmationDialog(System.Windows.Forms.Form.ActiveForm);
        return confirmationDialog.AskYesNo(text);
    }

    /// <summary>
    /// Any DialogChoice other than Yes, No or Cancel throws, so a new choice needs its own case
    /// here.
    /// </summary>
    private static ConfirmationResult ToConfirmationResult(DialogChoice choice)
    {
        switch (choice)
        {
            case DialogChoice.Yes:
                return ConfirmationResult.Yes2;
            case DialogChoice.No:
                return ConfirmationResult.No2;
            case DialogChoice.Cancel:
                return ConfirmationResult.Cancel2;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
