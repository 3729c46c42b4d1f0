/*
 * Shows a text wait dialog owned by the main form: Show creates and displays a new one, and Close
 * hides and closes it.
 */
using System;
using System.Windows.Forms;

class WaitDialogService : IProgressDialog
{
    private readonly Form _mainForm;
    private WaitDialogForm _waitDialogForm;

    public WaitDialogService(Form mainForm)
    {
        if (mainForm == null)
        {
            throw new ArgumentNullException("mainForm");
        }
        _mainForm = mainForm;
    }

    public void Show(string initialText)
    {
        _waitDialogForm = new WaitDialogForm(_mainForm);
        _waitDialogForm.ShowWait(initialText);
    }

    /// <summary>
    /// Must follow Show. Only the most recently opened dialog is closed.
    /// </summary>
    public void Close()
    {
        _waitDialogForm.Hide();
        this._waitDialogForm.CloseWait();
    }
}
