/*
 * An input dialog whose content is a CodeEditorControl. Its 654 by 400 client area has a 350-pixel
 * content panel above a 50-pixel button panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ListDialog : InputDialog3
{
    public ListDialog(DialogContext context, Form ownerForm) : base(context, ownerForm)
    {
        this.InitializeComponent();
    }

    protected override CodeEditor CreateContent()
    {
        return new CodeEditorControl();
    }

    private void InitializeComponent()
    {
        ((ISupportInitialize)this.buttonPanel).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((ISupportInitialize)this.contentPanel).BeginInit();
        this.SuspendLayout();
        this.CloseButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.CloseButton.Appearance.Options.UseFont = true;
        this.buttonPanel.Appearance.BackColor = SystemColors.Control;
        this.buttonPanel.Appearance.Options.UseBackColor = true;
        this.buttonPanel.Location = new Point(0, 350);
        this.buttonPanel.Size = new Size(654, 50);
        this.contentPanel.Size = new Size(654, 350);
        this.okButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new Point(567, 14);
        this.okButton.Text = StringLookup.GetString(-1399671800);
        this.cancelButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.ClientSize = new Size(654, 400);
        this.Name = StringLookup.GetString(-1399720239);
        ((ISupportInitialize)this.buttonPanel).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((ISupportInitialize)this.contentPanel).EndInit();
        this.ResumeLayout(false);
    }
}
