/*
 * An options dialog that lets callers read and write its editor controls through bindings made by
 * the dialog context. It also adds browse handlers for a file-list box and a folder box. The file
 * box holds paths separated by semicolons: the file browse handler writes that format, and
 * SelectedFiles and GetFileParts split it back apart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal sealed partial class PathOptionsForm : ConfirmationDialog2, IPageQueryBase, IFormLayout
{
    public PathOptionsForm(DialogContext parentApp, Form pform)
        : base(parentApp, pform)
    {
        // This must run before the adapter calls below, because the control fields stay null until
        // it creates them.
        InitializeComponent();
        FirstCheckBinding = parentApp.CreateCheckAdapter(checkEditBatch, null);
        SecondCheckBinding = parentApp.CreateCheckAdapter(checkExplore, null);
        FilePathBinding = parentApp.CreateButtonEditAdapter(txtboxHelpPath, null);
        FolderPathBinding = parentApp.CreateButtonEditAdapter(txtboxCfgDir, null);
        NameBinding = parentApp.CreateTextAdapter(textEditShellCommand, null);
        FormatBinding = parentApp.CreateComboAdapter(comboBoxImagePreview, null);
        OptionCheckBinding = parentApp.CreateCheckAdapter(checkboxFirstHelpClick, null);
    }

    public CheckBinding FirstCheckBinding { get; private set; }

    public TextBinding FilePathBinding { get; private set; }

    /// <summary>
    /// The value is re-read from the text box on every access, so it reflects the user's current
    /// edits. An empty box yields one empty string rather than no items.
    /// </summary>
    public IEnumerable<string> SelectedFiles
    {
        get
        {
            return GetFileParts();
        }
    }

    public CheckBinding SecondCheckBinding { get; private set; }

    public TextBinding FolderPathBinding { get; private set; }

    public TextBinding NameBinding { get; private set; }

    public IFieldList FormatBinding { get; private set; }

    public CheckBinding OptionCheckBinding { get; private set; }

    protected override int GetPreferredHeight()
    {
        return 340;
    }

    private void txtboxHelpPath_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
        // The dialog starts on the first listed path. Because Split always returns at least one
        // element, an empty box starts it on an empty file name.
        string[] currDirParts = GetFileParts();
        if (currDirParts.Length != 0)
        {
            openFileDialog1.FileName = currDirParts[0];
        }
        if ((openFileDialog1.ShowDialog() != DialogResult.OK))
        {
            return;
        }
        // Every chosen file is joined with semicolons, adding a separator only once varParts is
        // non-empty. For example, a.txt and b.txt give a.txt;b.txt, the format GetFileParts
        // splits.
        string varParts = String.Empty;
        if ((openFileDialog1.FileNames.Length != 0))
        {
            foreach (string item in openFileDialog1.FileNames)
            {
                if ((varParts != String.Empty))
                {
                    varParts += ";";
                }

                varParts += item;
            }
        }
        else
        {
            // If FileNames is empty, the single FileName is used instead.
            varParts = openFileDialog1.FileName;
        }

        txtboxHelpPath.Text = varParts;

    }
    private void txtboxCfgDir_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // When the box is empty, the browser keeps its previous or default start folder.
        if (txtboxCfgDir.Text != String.Empty)
        {
            folderBrowserDialog1.SelectedPath = txtboxCfgDir.Text;
        }
        if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        // Only an OK result overwrites the box, so cancelling keeps whatever was typed.
        txtboxCfgDir.Text = folderBrowserDialog1.SelectedPath;
    }


    private string[] GetFileParts()
    {
        // A path that itself contains a semicolon would come back as two parts, because ; is the
        // separator.
        return txtboxHelpPath.Text.Split(';');


    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
