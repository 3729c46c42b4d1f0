/*
 * Dialog whose ILogWriter3 methods write into its own fields instead of a log: LogInfo sets the
 * info label, LogWarning the window caption, LogDebug the upper link and LogError the lower link.
 * Clicking either link passes that link's current text to ProcessHelper.OpenTarget, so whatever a
 * caller writes through LogDebug or LogError becomes the click target.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class AboutDialog : ConfirmationDialog2, ILogWriter3, IFormLayout
{
    private System.ComponentModel.IContainer components;
    private LabelControl lowerCaptionLabel;
    private LabelControl upperCaptionLabel;
    private LabelControl infoLabel;
    private PictureEdit iconPictureEdit;
    private HyperlinkLabelControl upperLink;
    private HyperlinkLabelControl lowerLink;

    public AboutDialog()
    {
        InitializeComponent();
    }

    public AboutDialog(DialogContext context, Form parentForm) : base(context, parentForm)
    {
        InitializeComponent();
    }

    public void LogInfo(string message)
    {
        infoLabel.Text = message;
    }

    public void LogWarning(string message)
    {
        Text = message;
    }

    public void LogError(string message)
    {
        lowerLink.Text = message;
    }

    public void LogDebug(string message)
    {
        upperLink.Text = message;
    }

    /// <summary>
    /// Keeps the OK button 12 pixels from the button panel's right edge whenever the base dialog
    /// lays out its buttons; the cancel button stays hidden at a far-off position set in
    /// InitializeComponent.
    /// </summary>
    protected override void LayoutButtons()
    {
        okButton.Left = buttonPanel.Width - okButton.Width - 12;
    }

    private void OnUpperLinkClick(object sender, HyperlinkClickEventArgs e)
    {
        ProcessHelper.OpenTarget(upperLink.Text);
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
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
        upperCaptionLabel = new LabelControl();
        lowerCaptionLabel = new LabelControl();
        infoLabel = new LabelControl();
        iconPictureEdit = new PictureEdit();
        upperLink = new HyperlinkLabelControl();
        lowerLink = new HyperlinkLabelControl();
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)iconPictureEdit.Properties).BeginInit();
        SuspendLayout();
        buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        buttonPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        buttonPanel.Appearance.Options.UseBackColor = true;
        buttonPanel.Appearance.Options.UseForeColor = true;
        buttonPanel.Location = new System.Drawing.Point(0, 142);
        buttonPanel.Size = new System.Drawing.Size(561, 50);
        contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        contentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        contentPanel.Appearance.Options.UseBackColor = true;
        contentPanel.Appearance.Options.UseForeColor = true;
        contentPanel.Controls.Add(lowerLink);
        contentPanel.Controls.Add(upperLink);
        contentPanel.Controls.Add(iconPictureEdit);
        contentPanel.Controls.Add(infoLabel);
        contentPanel.Controls.Add(lowerCaptionLabel);
        contentPanel.Controls.Add(upperCaptionLabel);
        contentPanel.Size = new System.Drawing.Size(561, 142);
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        okButton.Location = new System.Drawing.Point(474, 13);
        okButton.Text = StringLookup.GetString(-1399671800);
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(2336, 0);
        cancelButton.Visible = false;
        upperCaptionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        upperCaptionLabel.Appearance.Options.UseFont = true;
        upperCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        upperCaptionLabel.Location = new System.Drawing.Point(20, 79);
        upperCaptionLabel.Name = StringLookup.GetString(-1399665365);
        upperCaptionLabel.Size = new System.Drawing.Size(144, 16);
        upperCaptionLabel.TabIndex = 5;
        upperCaptionLabel.Text = StringLookup.GetString(-1399665340);
        lowerCaptionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        lowerCaptionLabel.Appearance.Options.UseFont = true;
        lowerCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lowerCaptionLabel.Location = new System.Drawing.Point(20, 101);
        lowerCaptionLabel.Name = StringLookup.GetString(-1399665313);
        lowerCaptionLabel.Size = new System.Drawing.Size(144, 16);
        lowerCaptionLabel.TabIndex = 6;
        lowerCaptionLabel.Text = StringLookup.GetString(-1399665301);
        infoLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        infoLabel.Appearance.Options.UseFont = true;
        infoLabel.Appearance.Options.UseTextOptions = true;
        infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        infoLabel.Location = new System.Drawing.Point(77, 21);
        infoLabel.Name = StringLookup.GetString(-1399668088);
        infoLabel.Size = new System.Drawing.Size(456, 50);
        infoLabel.TabIndex = 11;
        infoLabel.Text = StringLookup.GetString(-1399668072);
        iconPictureEdit.EditValue = componentResourceManager.GetObject(StringLookup.GetString(-1399657411));
        iconPictureEdit.Location = new System.Drawing.Point(20, 21);
        iconPictureEdit.Margin = new System.Windows.Forms.Padding(4);
        iconPictureEdit.Name = StringLookup.GetString(-1399657390);
        iconPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        iconPictureEdit.Properties.Appearance.Options.UseBackColor = true;
        iconPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        iconPictureEdit.Properties.ReadOnly = true;
        iconPictureEdit.Size = new System.Drawing.Size(50, 50);
        iconPictureEdit.TabIndex = 12;
        upperLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        upperLink.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        upperLink.Appearance.Options.UseFont = true;
        upperLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        upperLink.Location = new System.Drawing.Point(170, 81);
        upperLink.Name = StringLookup.GetString(-1399668061);
        upperLink.Size = new System.Drawing.Size(379, 16);
        upperLink.TabIndex = 13;
        upperLink.Text = StringLookup.GetString(-1399668033);
        upperLink.HyperlinkClick += OnUpperLinkClick;
        lowerLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        lowerLink.Appearance.Options.UseFont = true;
        lowerLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lowerLink.Location = new System.Drawing.Point(170, 101);
        lowerLink.Name = StringLookup.GetString(-1399668018);
        lowerLink.Size = new System.Drawing.Size(379, 16);
        lowerLink.TabIndex = 14;
        lowerLink.Text = StringLookup.GetString(-1399667995);
        lowerLink.HyperlinkClick += delegate (object sender, HyperlinkClickEventArgs e)
        {
            ProcessHelper.OpenTarget(lowerLink.Text);
        };
        base.CancelButton = okButton;
        ClientSize = new System.Drawing.Size(561, 192);
        Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        base.Name = StringLookup.GetString(-1399667983);
        Text = string.Empty;
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)iconPictureEdit.Properties).EndInit();
        ResumeLayout(false);
    }
}
