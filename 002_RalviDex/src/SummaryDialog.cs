/*
 * Preview dialog that builds its message from lookup strings around the filter names: the single
 * name when exactly one is given, otherwise the count. InitializeComponent only sets fonts,
 * positions and sizes on the base dialog's controls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class SummaryDialog : PreviewDialog, IFilterSink2, IFormLayout
{
    private System.ComponentModel.IContainer components;

    public SummaryDialog(DialogContext context, Form parentForm) : base(context, parentForm)
    {
        InitializeComponent();
    }

    public void SetFilters(IEnumerable<string> names)
    {
        // Materializing once lets Count and indexing avoid re-enumerating; a null sequence makes
        // ToList throw ArgumentNullException.
        List<string> list = names.ToList<string>();
        string message;
        // Zero names also takes the count branch, so 0 or 3 both produce the count message.
        if (list.Count != 1)
        {
            message = StringLookup.GetString(-1399739321) + list.Count + StringLookup.GetString(-1399741201);
        }
        else
        {
            message = StringLookup.GetString(-1399739266) + list[0] + StringLookup.GetString(-1399741187);
        }
        SetMessage(message);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        SuspendLayout();
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.Location = new System.Drawing.Point(284, 13);
        okButton.Margin = new System.Windows.Forms.Padding(5);
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.Location = new System.Drawing.Point(367, 13);
        ClientSize = new System.Drawing.Size(524, 161);
        Margin = new System.Windows.Forms.Padding(5);
        base.Name = StringLookup.GetString(-1399741437);
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        ResumeLayout(false);
    }
}
