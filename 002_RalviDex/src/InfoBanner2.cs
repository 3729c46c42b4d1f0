/*
 * Info banner that shows a resource icon beside a bold label on the system Info color; Message
 * gets and sets the label text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

[ToolboxItem(true)]
internal sealed class InfoBanner2 : PlaceholderPanel
{
    private IContainer components;
    protected PictureBox IconBox;
    protected LabelControl MessageLabel;

    public InfoBanner2()
    {
        InitializeComponent();
    }

    public string Message
    {
        get { return MessageLabel.Text; }
        set { MessageLabel.Text = value; }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while both controls are added, so it is computed once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InfoBanner2));
        IconBox = new PictureBox();
        MessageLabel = new LabelControl();
        ((ISupportInitialize)IconBox).BeginInit();
        SuspendLayout();
        IconBox.Image = (Image)resources.GetObject(StringLookup.GetString(-1399674767));
        IconBox.Location = new Point(16, 14);
        IconBox.Name = StringLookup.GetString(-1399674487);
        IconBox.Size = new Size(32, 32);
        IconBox.SizeMode = PictureBoxSizeMode.CenterImage;
        IconBox.TabIndex = 0;
        IconBox.TabStop = false;
        MessageLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 8.25f, FontStyle.Bold);
        MessageLabel.Appearance.Options.UseFont = true;
        MessageLabel.Location = new Point(63, 24);
        MessageLabel.Name = StringLookup.GetString(-1399674469);
        MessageLabel.Size = new Size(68, 13);
        MessageLabel.TabIndex = 1;
        MessageLabel.Text = StringLookup.GetString(-1399674446);
        BackColor = SystemColors.Info;
        Controls.Add(MessageLabel);
        Controls.Add(IconBox);
        Name = StringLookup.GetString(-1399674420);
        Size = new Size(529, 60);
        ((ISupportInitialize)IconBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
