/*
 * Exposes an OpenFileDialog through IAffixSettings, where Prefix maps to InitialDirectory, Suffix
 * to DefaultExt and Separator to Filter, so settings code can store and restore them.
 */
using System.Windows.Forms;

/// <summary>
///     Opens file.
/// </summary>
internal class OpenFileDialogAdapter : IAffixSettings
{
    private readonly OpenFileDialog openFileDialog;

    public OpenFileDialogAdapter()
    {
        openFileDialog = new OpenFileDialog();
    }

    string IAffixSettings.Prefix()
    {
        return openFileDialog.InitialDirectory;
    }

    void IAffixSettings.SetPrefix(string value)
    {
        openFileDialog.InitialDirectory = value;
    }

    string IAffixSettings.Suffix()
    {
        return openFileDialog.DefaultExt;
    }

    void IAffixSettings.SetSuffix(string value)
    {
        openFileDialog.DefaultExt = value;
    }

    string IAffixSettings.Separator()
    {
        return openFileDialog.Filter;
    }

    void IAffixSettings.SetSeparator(string value)
    {
        openFileDialog.Filter = value;
    }

    bool IAffixSettings.TryParse(ref string fileName)
    {
        // The passed name preselects the dialog. Only an OK result writes the chosen path back and
        // returns true; otherwise the ref value is left as it was and false is returned.
        openFileDialog.FileName = fileName;
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return false;
        }
        fileName = openFileDialog.FileName;
        return true;
    }
}
