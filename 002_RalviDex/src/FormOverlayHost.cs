/*
 * Shows a message in a new MessageDialog3 owned by the given form, and later hides and dismisses
 * that dialog through Refresh.
 */
using System;
using System.Windows.Forms;

internal sealed class FormOverlayHost : INotifier2
{
    private readonly Form owner;
    private MessageDialog3 dialog;

    public FormOverlayHost(Form form)
    {
        if (form == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413450));
        }

        owner = form;
    }

    public void ShowMessage(string message)
    {
        dialog = new MessageDialog3(owner);
        dialog.ShowMessage(message);
    }

    public void Refresh()
    {
        // Refresh needs an earlier ShowMessage. Each ShowMessage replaces the stored dialog, so
        // Refresh acts only on the latest one.
        dialog.Hide();
        dialog.Dismiss();
    }
}
