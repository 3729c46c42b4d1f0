/*
 * A file-path text box paired with a button that opens either an open-file or a save-file dialog,
 * depending on save mode. The button mirrors the text box's enabled state. The chosen path is
 * written back into the text box. Both dialogs always get the same filter and initial directory,
 * so switching mode keeps them consistent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

internal partial class FileEditControl2 : BaseUserControl
{
    /// <summary>
    /// Selects which dialog bFile_Click shows and which dialog the filter and initial-directory
    /// getters report.
    /// </summary>
    private bool fSave;

    public FileEditControl2() {
      InitializeComponent();
      // Keeps the button enabled only while the text box is, so a disabled editor cannot be
      // changed through the dialog.
      edFile.EnabledChanged += new EventHandler(edFile_EnabledChanged);
    }

    private void edFile_EnabledChanged(object sender, EventArgs e) {
        bFile.Enabled = edFile.Enabled;
    }

    private void bFile_Click(object sender, EventArgs e) {
      // Seeds both dialogs with the current path so they open on it; empty text leaves the
      // previous FileName in place.
      if (edFile.Text != String.Empty) {
        openFileDialog.FileName = edFile.Text;
        saveFileDialog.FileName = edFile.Text;
      }

      if (fSave) {
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
          edFile.Text = saveFileDialog.FileName;
      } else {
        if (openFileDialog.ShowDialog() == DialogResult.OK)
          edFile.Text = openFileDialog.FileName;
      }
    }

    //************************************************************************

    public TextEdit GetEditor() {
      return edFile;
    }

    public String GetFileName() {
      return edFile.Text;
    }

    public void SetFileName(String value) {
      edFile.Text = value;
      // Empty text clears the box but keeps the previous initial directory.
      if(value == String.Empty)
        return;

      // Invalid path characters or an overlong path make Path.GetDirectoryName throw; those errors
      // are swallowed and the old initial directory stays.
      try {
        openFileDialog.InitialDirectory = Path.GetDirectoryName(value);
        saveFileDialog.InitialDirectory = openFileDialog.InitialDirectory;
      } catch(ArgumentException) {
      } catch(PathTooLongException) {
      }
    }

    public String GetFilter() {
      if (!fSave)
        return openFileDialog.Filter;
      else
        return saveFileDialog.Filter;
    }

    public void SetFilter(String value) {
      openFileDialog.Filter = value;
      saveFileDialog.Filter = value;
    }

    public bool GetSaveMode() {
      return fSave;
    }

    public void SetSaveMode(bool value) {
      fSave = value;
      // The button icon follows the mode: the save image in save mode, the open image otherwise.
      bFile.Image = (fSave) ? ImageResources.GetSaveFileImage() : ImageResources.GetOpenFileImage();
    }

    public String GetInitialDirectory() {
      if (!fSave)
        return openFileDialog.InitialDirectory;
      else
        return saveFileDialog.InitialDirectory;
    }

    public void SetInitialDirectory(String value) {
      openFileDialog.InitialDirectory = value;
      saveFileDialog.InitialDirectory = value;
    }
}
