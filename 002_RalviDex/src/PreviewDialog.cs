/*
 * A modal confirmation dialog that shows a wrapped message next to an image, with OK and Cancel
 * buttons and an optional third button. ShowWithConfirm hides the extra button and reduces the
 * result to whether OK was pressed. ShowWithResult shows the extra button and returns the raw
 * result. Changing the extra button's visibility reruns LayoutButtons, which packs the visible
 * buttons against the right edge of the button panel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class PreviewDialog : ConfirmationDialog2
{
    private bool extraButtonVisible;

    private IContainer components;

    private SimpleButton extraButton;

    private PictureEdit pictureEdit;

    private LabelControl messageLabel;

    public PreviewDialog()
    {
        this.InitializeComponent();
    }

    public PreviewDialog(DialogContext context, Form ownerForm) : base(context, ownerForm)
    {
        this.InitializeComponent();
    }

    public bool ShowWithConfirm(string message)
    {
        this.SetMessage(message);
        this.SetExtraButtonVisible(false);
        // Only Yes, which the OK button sets, counts as confirmation; Cancel or closing the dialog
        // gives false.
        return this.ShowDialog(this.owner) == DialogResult.Yes;
    }

    public DialogResult ShowWithResult(string message)
    {
        this.SetMessage(message);
        this.SetExtraButtonVisible(true);
        return this.ShowDialog(this.owner);
    }

    internal bool IsExtraButtonVisible()
    {
        return this.extraButtonVisible;
    }

    internal void SetExtraButtonVisible(bool value)
    {
        this.extraButtonVisible = value;
        this.LayoutButtons();
    }

    protected override void LayoutButtons()
    {
        this.extraButton.Visible = this.extraButtonVisible;
        if (this.extraButtonVisible)
        {
            // Buttons are placed right to left, with a 12-pixel margin and 6-pixel gaps. For
            // example, a 524-pixel panel with 75-pixel buttons puts the extra button at 437,
            // cancel at 356 and OK at 275.
            this.extraButton.Left = this.buttonPanel.Width - this.extraButton.Width - 12;
            this.cancelButton.Left = this.extraButton.Left - this.cancelButton.Width - 6;
            this.okButton.Left = this.cancelButton.Left - this.okButton.Width - 6;
            this.okButton.Top = this.cancelButton.Top = this.extraButton.Top = 15;
            return;
        }
        // Without the extra button, cancel takes the rightmost slot, and the vertical positions
        // are left unchanged.
        this.cancelButton.Left = this.buttonPanel.Width - this.cancelButton.Width - 12;
        this.okButton.Left = this.cancelButton.Left - this.okButton.Width - 6;
    }

    public string GetMessage()
    {
        return this.messageLabel.Text;
    }

    public void SetMessage(string message)
    {
        this.messageLabel.Text = message;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The cancel and extra buttons both return DialogResult.Cancel, so their results are equal.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PreviewDialog));
        this.extraButton = new SimpleButton();
        this.pictureEdit = new PictureEdit();
        this.messageLabel = new LabelControl();
        ((ISupportInitialize)this.buttonPanel).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((ISupportInitialize)this.contentPanel).BeginInit();
        this.contentPanel.SuspendLayout();
        ((ISupportInitialize)this.pictureEdit.Properties).BeginInit();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.Controls.Add(this.extraButton);
        this.buttonPanel.Location = new Point(0, 111);
        this.buttonPanel.Margin = new Padding(4);
        this.buttonPanel.Controls.SetChildIndex(this.cancelButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.okButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.extraButton, 0);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.messageLabel);
        this.contentPanel.Controls.Add(this.pictureEdit);
        this.contentPanel.Margin = new Padding(4);
        this.contentPanel.Size = new Size(524, 111);
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Right;
        this.okButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.DialogResult = DialogResult.Yes;
        this.okButton.Location = new Point(205, 13);
        this.okButton.Text = StringLookup.GetString(-1399657717);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Right;
        this.cancelButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(286, 13);
        this.cancelButton.Text = StringLookup.GetString(-1399657726);
        // 
        // extraButton
        // 
        this.extraButton.Anchor = AnchorStyles.Right;
        this.extraButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.extraButton.Appearance.Options.UseFont = true;
        this.extraButton.DialogResult = DialogResult.Cancel;
        this.extraButton.Location = new Point(437, 13);
        this.extraButton.Name = StringLookup.GetString(-1399657426);
        this.extraButton.Size = new Size(75, 25);
        this.extraButton.TabIndex = 2;
        this.extraButton.Text = StringLookup.GetString(-1399672795);
        // 
        // pictureEdit
        // 
        this.pictureEdit.Dock = DockStyle.Left;
        this.pictureEdit.EditValue = resources.GetObject(StringLookup.GetString(-1399657411));
        this.pictureEdit.Location = new Point(0, 0);
        this.pictureEdit.Margin = new Padding(4);
        this.pictureEdit.Name = StringLookup.GetString(-1399657390);
        this.pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
        this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
        this.pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
        this.pictureEdit.Properties.ReadOnly = true;
        this.pictureEdit.Size = new Size(66, 111);
        this.pictureEdit.TabIndex = 0;
        // 
        // messageLabel
        // 
        this.messageLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.messageLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.messageLabel.Dock = DockStyle.Fill;
        this.messageLabel.Location = new Point(66, 0);
        this.messageLabel.Margin = new Padding(4);
        this.messageLabel.Name = StringLookup.GetString(-1399657363);
        this.messageLabel.Padding = new Padding(0, 0, 21, 0);
        this.messageLabel.Size = new Size(458, 111);
        this.messageLabel.TabIndex = 1;
        this.messageLabel.Text = StringLookup.GetString(-1399657358);
        // 
        // PreviewDialog
        // 
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(524, 161);
        this.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        this.Margin = new Padding(4);
        this.Name = StringLookup.GetString(-1399657083);
        this.Text = StringLookup.GetString(-1399657064);
        ((ISupportInitialize)this.buttonPanel).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((ISupportInitialize)this.contentPanel).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((ISupportInitialize)this.pictureEdit.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
