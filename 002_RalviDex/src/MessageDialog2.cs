/// <summary>
/// Modal message box built on ConfirmationDialog3, using its okButton, cancelButton, buttonPanel
/// and ownerForm plus its own third closeButton. ShowYesNoCancel shows all three buttons, maps Yes
/// and No directly, and maps every other result, such as closing the window, to Cancel.
/// ConfirmYesNo hides the third button and returns true only for Yes. Because the form's
/// CancelButton is cancelButton, whose result is No, pressing Escape answers No. SetCancelVisible
/// lays the buttons out again from the right edge with a 12-pixel margin and 6-pixel gaps: in a
/// 500-pixel panel with 75-pixel buttons, close sits at 413, cancel at 332 and ok at 251.
/// </summary>
internal sealed class MessageDialog2 : ConfirmationDialog3
{
    private bool cancelVisible;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.PictureEdit iconPictureEdit;
    private DevExpress.XtraEditors.LabelControl messageLabel;

    public MessageDialog2(System.Windows.Forms.Form owner)
        : base(owner)
    {
        this.InitializeComponent();
    }

    public DialogChoice ShowYesNoCancel(string message)
    {
        this.SetMessage(message);
        this.SetCancelVisible(true);
        switch (this.ShowDialog(this.ownerForm))
        {
            case System.Windows.Forms.DialogResult.Yes:
                return DialogChoice.Yes;
            case System.Windows.Forms.DialogResult.No:
                return DialogChoice.No;
            default:
                return DialogChoice.Cancel;
        }
    }

    public bool ConfirmYesNo(string message)
    {
        this.SetMessage(message);
        this.SetCancelVisible(false);
        return this.ShowDialog(this.ownerForm) == System.Windows.Forms.DialogResult.Yes;
    }

    internal bool IsCancelVisible()
    {
        return this.cancelVisible;
    }

    internal void SetCancelVisible(bool visible)
    {
        this.cancelVisible = visible;
        this.LayoutButtons();
    }

    protected override void LayoutButtons()
    {
        this.closeButton.Visible = this.cancelVisible;
        if (this.cancelVisible)
        {
            this.closeButton.Left = this.buttonPanel.Width - this.closeButton.Width - 12;
            this.cancelButton.Left = this.closeButton.Left - this.cancelButton.Width - 6;
            this.okButton.Left = this.cancelButton.Left - this.okButton.Width - 6;
            this.okButton.Top = this.cancelButton.Top = this.closeButton.Top = 15;
        }
        else
        {
            this.cancelButton.Left = this.buttonPanel.Width - this.cancelButton.Width - 12;
            this.okButton.Left = this.cancelButton.Left - this.okButton.Width - 6;
        }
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
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog2));
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.iconPictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)this.buttonPanel).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.contentPanel).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.iconPictureEdit.Properties).BeginInit();
        this.SuspendLayout();
        // buttonPanel
        this.buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.buttonPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.buttonPanel.Appearance.Options.UseBackColor = true;
        this.buttonPanel.Appearance.Options.UseForeColor = true;
        this.buttonPanel.Controls.Add(this.closeButton);
        this.buttonPanel.Location = new System.Drawing.Point(0, 111);
        this.buttonPanel.Margin = new System.Windows.Forms.Padding(4);
        this.buttonPanel.Controls.SetChildIndex(this.cancelButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.okButton, 0);
        this.buttonPanel.Controls.SetChildIndex(this.closeButton, 0);
        // contentPanel
        this.contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.contentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.contentPanel.Appearance.Options.UseBackColor = true;
        this.contentPanel.Appearance.Options.UseForeColor = true;
        this.contentPanel.Controls.Add(this.messageLabel);
        this.contentPanel.Controls.Add(this.iconPictureEdit);
        this.contentPanel.Margin = new System.Windows.Forms.Padding(4);
        this.contentPanel.Size = new System.Drawing.Size(524, 111);
        // okButton
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.okButton.Location = new System.Drawing.Point(158, 14);
        this.okButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.okButton.Margin = new System.Windows.Forms.Padding(4);
        this.okButton.Text = StringLookup.GetString(-1399657717);
        // cancelButton
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.No;
        this.cancelButton.Location = new System.Drawing.Point(241, 14);
        this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
        this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
        this.cancelButton.Text = StringLookup.GetString(-1399657726);
        // closeButton
        this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.closeButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.closeButton.Appearance.Options.UseFont = true;
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.closeButton.Location = new System.Drawing.Point(436, 14);
        this.closeButton.Margin = new System.Windows.Forms.Padding(4);
        this.closeButton.Name = StringLookup.GetString(-1399657426);
        this.closeButton.Size = new System.Drawing.Size(75, 25);
        this.closeButton.TabIndex = 2;
        this.closeButton.Text = StringLookup.GetString(-1399672795);
        // iconPictureEdit
        this.iconPictureEdit.Dock = System.Windows.Forms.DockStyle.Left;
        this.iconPictureEdit.EditValue = resources.GetObject(StringLookup.GetString(-1399657411));
        this.iconPictureEdit.Location = new System.Drawing.Point(0, 0);
        this.iconPictureEdit.Margin = new System.Windows.Forms.Padding(4);
        this.iconPictureEdit.Name = StringLookup.GetString(-1399657390);
        this.iconPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.iconPictureEdit.Properties.Appearance.Options.UseBackColor = true;
        this.iconPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.iconPictureEdit.Properties.ReadOnly = true;
        this.iconPictureEdit.Size = new System.Drawing.Size(66, 111);
        this.iconPictureEdit.TabIndex = 0;
        // messageLabel
        this.messageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.messageLabel.Appearance.Options.UseFont = true;
        this.messageLabel.Appearance.Options.UseTextOptions = true;
        this.messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.messageLabel.Location = new System.Drawing.Point(66, 0);
        this.messageLabel.Margin = new System.Windows.Forms.Padding(4);
        this.messageLabel.Name = StringLookup.GetString(-1399657363);
        this.messageLabel.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
        this.messageLabel.Size = new System.Drawing.Size(458, 111);
        this.messageLabel.TabIndex = 1;
        this.messageLabel.Text = StringLookup.GetString(-1399657358);
        // MessageDialog2
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(524, 161);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = StringLookup.GetString(-1399704087);
        this.Text = StringLookup.GetString(-1399657064);
        ((System.ComponentModel.ISupportInitialize)this.buttonPanel).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.contentPanel).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.iconPictureEdit.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
