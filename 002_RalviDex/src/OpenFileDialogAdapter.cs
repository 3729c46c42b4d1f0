/*
 * Exposes a WinForms OpenFileDialog through IConnectionSettings, where host, user and password
 * read and write the dialog's InitialDirectory, DefaultExt and Filter, and Open shows the dialog
 * modally with those settings.
 */
using System.Windows.Forms;

internal sealed class OpenFileDialogAdapter : IConnectionSettings
{
    private readonly OpenFileDialog _dialog = new OpenFileDialog();

    string IConnectionSettings.GetHost() => _dialog.InitialDirectory;

    void IConnectionSettings.SetHost(string value) => _dialog.InitialDirectory = value;

    string IConnectionSettings.GetUser() => _dialog.DefaultExt;

    void IConnectionSettings.SetUser(string value) => _dialog.DefaultExt = value;

    string IConnectionSettings.GetPassword() => _dialog.Filter;

    void IConnectionSettings.SetPassword(string value) => _dialog.Filter = value;

    bool IConnectionSettings.Open(ref string fileName)
    {
        // Seeds the dialog with the caller's name so it appears preselected.
        _dialog.FileName = fileName;
        var result = _dialog.ShowDialog() == DialogResult.OK;
        // The ref argument is overwritten only on OK, so a cancel leaves it exactly as passed.
        if (result)
        {
            fileName = _dialog.FileName;
        }
        return result;
    }
}
