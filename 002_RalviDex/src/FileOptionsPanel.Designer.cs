using DevExpress.XtraEditors;

using System.Drawing;
using System.Windows.Forms;

internal sealed class FileOptionsPanel : PlaceholderPanel
{
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    // Components
    private System.ComponentModel.IContainer components;

    // Controls
    private DevExpress.XtraEditors.LabelControl firstLabel;
    private PathBrowserControl firstPathBrowser;
    private DevExpress.XtraEditors.CheckEdit firstCheckEdit;
    private PathBrowserControl secondPathBrowser;
    private DevExpress.XtraEditors.LabelControl secondLabel;
    private DevExpress.XtraEditors.CheckEdit secondCheckEdit;
    private DevExpress.XtraEditors.LabelControl noteLabel;

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public FileOptionsPanel()
    {
        InitializeComponent();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public DevExpress.XtraEditors.TextEdit FirstTextEdit() => firstPathBrowser.GetPathEditor();

    public DevExpress.XtraEditors.CheckEdit FirstCheckEdit() => firstCheckEdit;

    public DevExpress.XtraEditors.TextEdit SecondTextEdit() => secondPathBrowser.GetPathEditor();

    public DevExpress.XtraEditors.LabelControl SecondLabel() => secondLabel;

    public DevExpress.XtraEditors.CheckEdit SecondCheckEdit() => secondCheckEdit;

    public DevExpress.XtraEditors.LabelControl NoteLabel() => noteLabel;

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        firstLabel = new DevExpress.XtraEditors.LabelControl();
        firstCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        secondLabel = new DevExpress.XtraEditors.LabelControl();
        secondCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        noteLabel = new DevExpress.XtraEditors.LabelControl();
        secondPathBrowser = new PathBrowserControl();
        firstPathBrowser = new PathBrowserControl();
        ((System.ComponentModel.ISupportInitialize)firstCheckEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)secondCheckEdit.Properties).BeginInit();
        SuspendLayout();
        firstLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        firstLabel.Location = new Point(14, 16);
        firstLabel.Margin = new System.Windows.Forms.Padding(5);
        firstLabel.Name = StringLookup.GetString(-1399702725);
        firstLabel.Size = new Size(54, 16);
        firstLabel.TabIndex = 0;
        firstLabel.Text = StringLookup.GetString(-1399702698);
        firstCheckEdit.Location = new Point(12, 76);
        firstCheckEdit.Margin = new System.Windows.Forms.Padding(5);
        firstCheckEdit.Name = StringLookup.GetString(-1399702688);
        firstCheckEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        firstCheckEdit.Properties.Appearance.Options.UseFont = true;
        firstCheckEdit.Properties.Caption = StringLookup.GetString(-1399702670);
        firstCheckEdit.Size = new Size(523, 21);
        firstCheckEdit.TabIndex = 3;
        secondLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        secondLabel.Location = new Point(40, 111);
        secondLabel.Margin = new System.Windows.Forms.Padding(5);
        secondLabel.Name = StringLookup.GetString(-1399703405);
        secondLabel.Size = new Size(41, 16);
        secondLabel.TabIndex = 4;
        secondLabel.Text = StringLookup.GetString(-1399703389);
        secondCheckEdit.Location = new Point(12, 45);
        secondCheckEdit.Margin = new System.Windows.Forms.Padding(5);
        secondCheckEdit.Name = StringLookup.GetString(-1399703374);
        secondCheckEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        secondCheckEdit.Properties.Appearance.Options.UseFont = true;
        secondCheckEdit.Properties.Caption = StringLookup.GetString(-1399703345);
        secondCheckEdit.Size = new Size(649, 21);
        secondCheckEdit.TabIndex = 2;
        noteLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F);
        noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        noteLabel.Location = new Point(14, 140);
        noteLabel.Margin = new System.Windows.Forms.Padding(5);
        noteLabel.Name = StringLookup.GetString(-1399703314);
        noteLabel.Size = new Size(647, 32);
        noteLabel.TabIndex = 6;
        noteLabel.Text = StringLookup.GetString(-1399703309);
        secondPathBrowser.BackColor = SystemColors.ControlLightLight;
        secondPathBrowser.SetPath(string.Empty);
        secondPathBrowser.SetFilter(StringLookup.GetString(-1399703121));
        secondPathBrowser.SetInitialDirectory(string.Empty);
        secondPathBrowser.Location = new Point(131, 107);
        secondPathBrowser.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        secondPathBrowser.Name = StringLookup.GetString(-1399703068);
        secondPathBrowser.SetSaveMode(true);
        secondPathBrowser.Size = new Size(530, 23);
        secondPathBrowser.TabIndex = 5;
        firstPathBrowser.BackColor = SystemColors.ControlLightLight;
        firstPathBrowser.SetPath(string.Empty);
        firstPathBrowser.SetFilter(StringLookup.GetString(-1399674751));
        firstPathBrowser.SetInitialDirectory(string.Empty);
        firstPathBrowser.Location = new Point(131, 12);
        firstPathBrowser.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        firstPathBrowser.Name = StringLookup.GetString(-1399703052);
        firstPathBrowser.SetSaveMode(false);
        firstPathBrowser.Size = new Size(530, 23);
        firstPathBrowser.TabIndex = 1;
        Controls.Add(noteLabel);
        Controls.Add(secondCheckEdit);
        Controls.Add(secondPathBrowser);
        Controls.Add(secondLabel);
        Controls.Add(firstCheckEdit);
        Controls.Add(firstPathBrowser);
        Controls.Add(firstLabel);
        Font = new Font(StringLookup.GetString(-1399672646), 10F);
        Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        Name = StringLookup.GetString(-1399703289);
        Size = new Size(973, 341);
        ((System.ComponentModel.ISupportInitialize)firstCheckEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)secondCheckEdit.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
