/*
 * Dialog for entering a key: only the key box is editable, while the product-name and detail boxes
 * are disabled and read-only, so they only display values. The constructor builds the controls,
 * then wraps each box in a TextBinding from the DialogContext, which callers use through KeyInput,
 * ProductNameInput and DetailInput.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class ActivationDialog : ConfirmationDialog2, IPageSettings3, IFormLayout
{
    private IContainer components;

    private TextEdit keyEdit;

    private LabelControl keyLabel;

    private LabelControl productNameLabel;

    private LabelControl detailLabel;

    private TextEdit detailEdit;

    private TextEdit productNameEdit;

    public ActivationDialog(DialogContext context, System.Windows.Forms.Form owner)
      : base(context, owner)
    {
      InitializeComponent();
      // The bindings must come after InitializeComponent, because the edit fields are null until
      // it runs.
      KeyInput = context.CreateTextAdapter(keyEdit, null);
      ProductNameInput = context.CreateTextAdapter(productNameEdit, null);
      DetailInput = context.CreateTextAdapter(detailEdit, null);
    }

    public override void Open()
    {
      // The key box takes focus before the base class opens the dialog, so typing goes straight
      // into it.
      keyEdit.Focus();
      keyEdit.Select();
      base.Open();
    }

    protected override int GetPreferredHeight()
    {
      return 380;
    }

    public TextBinding KeyInput { get; private set; }

    public TextBinding ProductNameInput { get; private set; }

    public TextBinding DetailInput { get; private set; }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      keyLabel = new LabelControl();
      keyEdit = new TextEdit();
      productNameLabel = new LabelControl();
      detailLabel = new LabelControl();
      productNameEdit = new TextEdit();
      detailEdit = new TextEdit();
      ((ISupportInitialize) buttonPanel).BeginInit();
      buttonPanel.SuspendLayout();
      ((ISupportInitialize) contentPanel).BeginInit();
      contentPanel.SuspendLayout();
      ((ISupportInitialize) keyEdit.Properties).BeginInit();
      ((ISupportInitialize) productNameEdit.Properties).BeginInit();
      ((ISupportInitialize) detailEdit.Properties).BeginInit();
      SuspendLayout();
      buttonPanel.Location = new Point(0, 107);
      buttonPanel.Size = new Size(472, 50);
      contentPanel.Controls.Add(detailEdit);
      contentPanel.Controls.Add(productNameEdit);
      contentPanel.Controls.Add(detailLabel);
      contentPanel.Controls.Add(productNameLabel);
      contentPanel.Controls.Add(keyEdit);
      contentPanel.Controls.Add(keyLabel);
      contentPanel.Size = new Size(472, 107);
      okButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      okButton.Appearance.Options.UseFont = true;
      okButton.Location = new Point(304, 13);
      cancelButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      cancelButton.Appearance.Options.UseFont = true;
      cancelButton.DialogResult = DialogResult.Cancel;
      cancelButton.Location = new Point(385, 13);
      keyLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      keyLabel.Location = new Point(12, 15);
      keyLabel.Name = StringLookup.GetString(-1399659770);
      keyLabel.Size = new Size(73, 16);
      keyLabel.TabIndex = 0;
      keyLabel.Text = StringLookup.GetString(-1399723831);
      keyEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      keyEdit.Location = new Point(168, 12);
      keyEdit.Name = StringLookup.GetString(-1399723813);
      keyEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      keyEdit.Properties.Appearance.Options.UseFont = true;
      keyEdit.Size = new Size(292, 25);
      keyEdit.TabIndex = 1;
      productNameLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      productNameLabel.Location = new Point(12, 44);
      productNameLabel.Name = StringLookup.GetString(-1399723786);
      productNameLabel.Size = new Size(119, 16);
      productNameLabel.TabIndex = 3;
      productNameLabel.Text = StringLookup.GetString(-1399724022);
      detailLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      detailLabel.Location = new Point(12, 73);
      detailLabel.Name = StringLookup.GetString(-1399723986);
      detailLabel.Size = new Size(134, 16);
      detailLabel.TabIndex = 5;
      detailLabel.Text = StringLookup.GetString(-1399723965);
      productNameEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      productNameEdit.Enabled = false;
      productNameEdit.Location = new Point(168, 41);
      productNameEdit.Name = StringLookup.GetString(-1399723936);
      productNameEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      productNameEdit.Properties.Appearance.Options.UseFont = true;
      productNameEdit.Properties.ReadOnly = true;
      productNameEdit.Size = new Size(292, 25);
      productNameEdit.TabIndex = 6;
      detailEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      detailEdit.Enabled = false;
      detailEdit.Location = new Point(168, 70);
      detailEdit.Name = StringLookup.GetString(-1399723644);
      detailEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
      detailEdit.Properties.Appearance.Options.UseFont = true;
      detailEdit.Properties.ReadOnly = true;
      detailEdit.Size = new Size(292, 25);
      detailEdit.TabIndex = 7;
      CancelButton = cancelButton;
      ClientSize = new Size(472, 157);
      Font = new Font(StringLookup.GetString(-1399670926), 10f);
      HelpButton = true;
      Name = StringLookup.GetString(-1399723623);
      Text = StringLookup.GetString(-1399723597);
      ((ISupportInitialize) buttonPanel).EndInit();
      buttonPanel.ResumeLayout(false);
      ((ISupportInitialize) contentPanel).EndInit();
      contentPanel.ResumeLayout(false);
      contentPanel.PerformLayout();
      ((ISupportInitialize) keyEdit.Properties).EndInit();
      ((ISupportInitialize) productNameEdit.Properties).EndInit();
      ((ISupportInitialize) detailEdit.Properties).EndInit();
      ResumeLayout(false);
    }
}
