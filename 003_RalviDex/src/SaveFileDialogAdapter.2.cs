/*
 * Exposes a SaveFileDialog through IKeyValueSetting, where Key maps to InitialDirectory, Value to
 * DefaultExt, Default to Filter and Timeout to FilterIndex, so settings code can store and restore
 * them.
 */
using System.Windows.Forms;

/// <summary>
///     Selects file to save.
/// </summary>
internal class SaveFileDialogAdapter : IKeyValueSetting
{
    private readonly SaveFileDialog saveFileDialog;

    public SaveFileDialogAdapter()
    {
        saveFileDialog = new SaveFileDialog();
    }

    string IKeyValueSetting.Key()
    {
        return saveFileDialog.InitialDirectory;
    }

    void IKeyValueSetting.SetKey(string value)
    {
        saveFileDialog.InitialDirectory = value;
    }

    string IKeyValueSetting.Value()
    {
        return saveFileDialog.DefaultExt;
    }

    void IKeyValueSetting.SetValue(string value)
    {
        saveFileDialog.DefaultExt = value;
    }

    string IKeyValueSetting.Default()
    {
        return saveFileDialog.Filter;
    }

    void IKeyValueSetting.SetDefault(string value)
    {
        saveFileDialog.Filter = value;
    }

    int IKeyValueSetting.Timeout()
    {
        // FilterIndex is the 1-based position of the selected entry in Filter.
        return saveFileDialog.FilterIndex;
    }

    void IKeyValueSetting.SetTimeout(int value)
    {
        saveFileDialog.FilterIndex = value;
    }

    bool IKeyValueSetting.TryGetValue(ref string fileName)
    {
        // The given name preselects the dialog. Only an OK result writes the chosen path back into
        // fileName and returns true; any other result leaves it untouched.
        saveFileDialog.FileName = fileName;
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
        {
            return false;
        }
        fileName = saveFileDialog.FileName;
        return true;
    }
}
