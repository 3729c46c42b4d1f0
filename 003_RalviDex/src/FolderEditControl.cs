/*
 * Text box paired with a browse button for entering a folder path; the path lives only in the
 * editor's Text, which the getters and setters read and write directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal class FolderEditControl : BaseUserControl
{
    public TextEdit GetFolderEditor()
    {
        return this.edFolder;
    }

    public string GetFolderPath()
    {
        return this.edFolder.Text;
    }

    public void SetFolderPath(string text)
    {
        this.edFolder.Text = text;
    }

    protected override void Dispose(bool disposing)
    {
        bool flag = disposing && this.components != null;
        if (flag)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    public FolderEditControl()
    {
        this.InitializeComponent();
        // Browsing starts from the computer root, and the dialog hides its new-folder button.
        this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
    }

    private void bFolder_Click(object sender, EventArgs e)
    {
        // An empty box leaves the dialog at its previous or default selection; otherwise the typed
        // path is offered as the starting folder.
        bool flag = this.edFolder.Text != string.Empty;
        if (flag)
        {
            this.folderBrowserDialog.SelectedPath = this.edFolder.Text;
        }
        DialogResult dialogResult = this.folderBrowserDialog.ShowDialog();
        bool flag2 = dialogResult == DialogResult.OK;
        // Cancelling keeps the current text unchanged.
        if (flag2)
        {
            this.edFolder.Text = this.folderBrowserDialog.SelectedPath;
        }
    }

    private void InitializeComponent()
    {
        this.bFolder = new SimpleButton();
        this.edFolder = new TextEdit();
        this.folderBrowserDialog = new FolderBrowserDialog();
        ((ISupportInitialize)this.edFolder.Properties).BeginInit();
        base.SuspendLayout();
        this.bFolder.Appearance.Font = new Font("Tahoma", 10f);
        this.bFolder.Appearance.Options.UseFont = true;
        this.bFolder.CausesValidation = false;
        this.bFolder.Dock = DockStyle.Right;
        this.bFolder.Image = ImageResources.GetFolderImage();
        this.bFolder.ImageLocation = ImageLocation.MiddleCenter;
        this.bFolder.Location = new Point(409, 0);
        this.bFolder.Name = "bFolder";
        this.bFolder.Size = new Size(21, 25);
        this.bFolder.TabIndex = 14;
        this.bFolder.Click += new EventHandler(this.bFolder_Click);
        this.edFolder.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.edFolder.Location = new Point(0, 0);
        this.edFolder.Name = "edFolder";
        this.edFolder.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edFolder.Properties.Appearance.Options.UseFont = true;
        this.edFolder.Size = new Size(409, 25);
        this.edFolder.TabIndex = 13;
        this.folderBrowserDialog.ShowNewFolderButton = false;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.bFolder);
        base.Controls.Add(this.edFolder);
        base.Name = "FolderEditControl";
        base.Size = new Size(430, 25);
        ((ISupportInitialize)this.edFolder.Properties).EndInit();
        base.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;

    public TextEdit edFolder;

    private SimpleButton bFolder;

    private FolderBrowserDialog folderBrowserDialog;
}
