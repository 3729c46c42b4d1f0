/*
 * Exposes an OpenFileDialog through ITextField: display text maps to the initial directory, edit
 * text to the default extension, and help text to the filter.
 */
using System.Windows.Forms;
public class OpenFileDialogAdapter : ITextField
{
    private readonly OpenFileDialog dialog;
    public OpenFileDialogAdapter()
    {
        dialog = new OpenFileDialog();
    }
    string ITextField.GetDisplayText()
    {
        return dialog.InitialDirectory;
    }
    void ITextField.SetDisplayText(string value)
    {
        dialog.InitialDirectory = value;
    }
    string ITextField.GetEditText()
    {
        return dialog.DefaultExt;
    }
    void ITextField.SetEditText(string value)
    {
        dialog.DefaultExt = value;
    }
    string ITextField.GetHelpText()
    {
        return dialog.Filter;
    }
    void ITextField.SetHelpText(string value)
    {
        dialog.Filter = value;
    }
    /// <summary>
    /// Seeds the dialog with the given file name and shows it modally. Only on OK is fileName
    /// replaced with the chosen path and true returned. Otherwise fileName keeps its input and
    /// false is returned.
    /// </summary>
    bool ITextField.TryParse(ref string fileName)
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
