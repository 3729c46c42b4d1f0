/*
 * Exposes a WinForms SaveFileDialog through IPageSettings2, mapping host, user, password and port
 * onto InitialDirectory, DefaultExt, Filter and FilterIndex, with ShowDialog running the dialog
 * modally and returning the chosen file name.
 */
using System.Windows.Forms;

internal sealed class SaveFileDialogAdapter : IPageSettings2
{
    private readonly SaveFileDialog _dialog = new SaveFileDialog();

    string IPageSettings2.GetHost() => _dialog.InitialDirectory;

    void IPageSettings2.SetHost(string value) => _dialog.InitialDirectory = value;

    string IPageSettings2.GetUser() => _dialog.DefaultExt;

    void IPageSettings2.SetUser(string value) => _dialog.DefaultExt = value;

    string IPageSettings2.GetPassword() => _dialog.Filter;

    void IPageSettings2.SetPassword(string value) => _dialog.Filter = value;

    /// <summary>
    /// FilterIndex counts Filter entries from one, so with a two-entry Filter a value of 2 selects
    /// the second entry.
    /// </summary>
    int IPageSettings2.GetPort() => _dialog.FilterIndex;

    void IPageSettings2.SetPort(int value) => _dialog.FilterIndex = value;

    bool IPageSettings2.ShowDialog(ref string fileName)
    {
        _dialog.FileName = fileName;
        var result = _dialog.ShowDialog() == DialogResult.OK;
        // Any result other than OK leaves fileName holding the value the caller passed in.
        if (result)
        {
            fileName = _dialog.FileName;
        }
        return result;
    }
}
