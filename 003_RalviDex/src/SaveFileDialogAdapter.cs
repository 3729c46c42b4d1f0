/*
 * Exposes a SaveFileDialog through IBoundedTextField. Display text maps to the initial directory,
 * edit text to the default extension, help text to the filter, and the max-length getter and
 * setter to the dialog's FilterIndex.
 */
using System.Windows.Forms;
public class SaveFileDialogAdapter : IBoundedTextField
{
    private readonly SaveFileDialog dialog;
    public SaveFileDialogAdapter()
    {
        dialog = new SaveFileDialog();
    }
    string IBoundedTextField.GetDisplayText()
    {
        return dialog.InitialDirectory;
    }
    void IBoundedTextField.SetDisplayText(string value)
    {
        dialog.InitialDirectory = value;
    }
    string IBoundedTextField.GetEditText()
    {
        return dialog.DefaultExt;
    }
    void IBoundedTextField.SetEditText(string value)
    {
        dialog.DefaultExt = value;
    }
    string IBoundedTextField.GetHelpText()
    {
        return dialog.Filter;
    }
    void IBoundedTextField.SetHelpText(string value)
    {
        dialog.Filter = value;
    }
    int IBoundedTextField.GetMaxLength()
    {
        return dialog.FilterIndex;
    }
    void IBoundedTextField.SetMaxLength(int value)
    {
        dialog.FilterIndex = value;
    }
    /// <summary>
    /// Shows the dialog modally, starting from the given file name. fileName is overwritten with
    /// the chosen path, and true is returned, only when the user confirms with OK.
    /// </summary>
    bool IBoundedTextField.TryValidate(ref string fileName)
    {
        dialog.FileName = fileName;
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return false;
        }
        fileName = dialog.FileName;
        return true;
    }
}
