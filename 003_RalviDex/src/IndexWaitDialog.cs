/*
 * Shows a progress wait form owned by the main form: Increment opens one, SetCount reports a
 * percentage to it, and Decrement hides it, closes it and forgets it.
 */
using System;
using System.Windows.Forms;

class IndexWaitDialog : IBatchCounter
{
    private readonly Form _mainForm;
    private WaitingIndexForm _waitingIndexForm;

    public IndexWaitDialog(Form mainForm)
    {
        if (mainForm == null)
        {
            throw new ArgumentNullException("mainForm");
        }
        _mainForm = mainForm;
    }
    public void Increment()
    {
        this._waitingIndexForm = new WaitingIndexForm(this._mainForm);
        this._waitingIndexForm.ShowWaitDialog();
    }

    public void Decrement()
    {
        if (this._waitingIndexForm == null)
        {
            return;
        }
        _waitingIndexForm.Hide();
        _waitingIndexForm.Close();
        // Clearing the reference turns a second Decrement, and any SetCount, into a no-op until
        // the next Increment.
        _waitingIndexForm = null;
    }
    public void SetCount(int percentageProgress)
    {
        _waitingIndexForm?.ReportProgress(percentageProgress);
    }
}
