/*
 * Modal dialog asking for one text value. ShowInputDialog fills in the title, prompt and value,
 * shows the dialog over the owner form, and writes the edited text back only on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class InputDialog2 : ConfirmationDialog3
{
    #region vpcs

    private bool modified;
    private IContainer components;
    private LabelControl promptLabel;

    public TextEdit InputEdit;
    #endregion

    public InputDialog2(Form fatherForm) : base(fatherForm)
    {
        this.InitializeComponent();
        this.SetModified(false);
    }

    public bool ShowInputDialog(string title, string prompt, ref string value)
    {
        this.Text = title;
        this.promptLabel.Text = prompt;
        this.InputEdit.Text = value;

        this.UpdateOkButton();

        DialogResult res = this.ShowDialog(ownerForm);

        // On cancel or close, value keeps its old content and false is returned.
        if (res != DialogResult.OK) return false;

        value = this.InputEdit.Text;

        return true;
    }

    public bool IsModified()
    {
        return modified;
    }

    public void SetModified(bool flag)
    {
        modified = flag;
    }

    /// <summary>
    /// OK is enabled when SetModified(true) was called or the box is non-empty. It is checked again
    /// on every edit and just before showing.
    /// </summary>
    private void UpdateOkButton()
    {
        okButton.Enabled = IsModified() || InputEdit.Text != string.Empty;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        promptLabel = new LabelControl();
        InputEdit = new TextEdit();

        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();

        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        contentPanel.SuspendLayout();

        ((System.ComponentModel.ISupportInitialize)InputEdit.Properties).BeginInit();
        this.SuspendLayout();

        buttonPanel.Location = new Point(0, 91);
        buttonPanel.Margin = new Padding(4);
        buttonPanel.Size = new Size(454, 50);

        contentPanel.Controls.Add(InputEdit);
        contentPanel.Controls.Add(promptLabel);

        contentPanel.Margin = new Padding(4);
        contentPanel.Size = new Size(454, 91);

        okButton.Anchor = AnchorStyles.Bottom;

        okButton.Appearance.Font = new Font("Times New Roman", 10F);
        okButton.Appearance.Options.UseFont = true;
        okButton.DialogResult = DialogResult.OK;

        okButton.Location = new Point(223, 14);
        okButton.Margin = new Padding(4);

        cancelButton.Anchor = AnchorStyles.Bottom;

        cancelButton.Appearance.Font = new Font("Times New Roman", 10F);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = DialogResult.Cancel;

        cancelButton.Location = new Point(306, 14);
        cancelButton.Margin = new Padding(4);

        promptLabel.Appearance.Font = new Font("Times New Roman", 10F);
        promptLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

        promptLabel.Location = new Point(15, 20);
        promptLabel.Margin = new Padding(4);
        promptLabel.Name = "wgLabel";
        promptLabel.Padding = new Padding(0, 0, 21, 0);
        promptLabel.Size = new Size(85, 16);
        promptLabel.TabIndex = 1;
        promptLabel.Text = "SQL-Command:";

        InputEdit.Location = new Point(15, 43);
        InputEdit.Name = "icTextBox";
        InputEdit.Properties.Appearance.Font = new Font("Times New Roman", 10F);
        InputEdit.Properties.Appearance.Options.UseFont = true;
        InputEdit.Size = new Size(426, 25);
        InputEdit.TabIndex = 0;
        InputEdit.EditValueChanged += new EventHandler((sender, e) =>
        {
            this.UpdateOkButton();
        });

        this.AcceptButton = okButton;
        this.CancelButton = cancelButton;
        this.ClientSize = new Size(454, 141);
        this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.Margin = new Padding(4);
        this.Name = "InputWindow";
        this.Text = "Input Value";
        this.Shown += new EventHandler((sender, e) =>
        {
            this.InputEdit.SelectAll();
            this.InputEdit.Focus();
        });

        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)InputEdit.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
