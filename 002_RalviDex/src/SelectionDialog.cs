/*
 * Dialog that shows a short message summing up a set of keys; its layout code sets the fonts,
 * positions and size of the inherited buttons and panels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

sealed class SelectionDialog : PreviewDialog, IKeyCollector, IFormLayout
{
    private IContainer components;

    public SelectionDialog(DialogContext context, Form parent) : base(context, parent)
    {
        InitializeComponent();
    }

    public void SetKeys(IEnumerable<string> keys)
    {
        var list = keys.ToList();
        // A single key is shown between dashes, as "-a-"; any other count, zero included, gives
        // "Mixed(n)", such as "Mixed(3)".
        var m = list.Count != 1 ? $"Mixed({list.Count})" : @"-" + list[index: 0] + @"-";
        SetMessage(m);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new System.Drawing.Point(284, 13);
        this.okButton.Margin = new System.Windows.Forms.Padding(5);
        // 
        // cancelButton
        // 
        this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.Location = new System.Drawing.Point(367, 13);
        // 
        // SelectionDialog
        // 
        this.ClientSize = new System.Drawing.Size(524, 161);
        this.Margin = new System.Windows.Forms.Padding(5);
        this.Name = "ChangeUserPasswordForm";
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.ResumeLayout(false);

    }
}
