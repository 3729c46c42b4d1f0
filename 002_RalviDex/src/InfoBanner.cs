/*
 * Panel showing an icon beside a red, vertically auto-sizing message label; Text forwards to
 * InfoText, so both set the label. Setting InfoText updates the label and, unless the banner is
 * docked to fill, sets the banner's height to the taller of label and icon, each padded above and
 * below by the label's top offset.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class InfoBanner : PlaceholderPanel
{
    private System.ComponentModel.IContainer components;
    private PanelControl outerPanel;
    private PanelControl innerPanel;
    private PictureBox iconPictureBox;
    private LabelControl messageLabel;

    public InfoBanner()
    {
        InitializeComponent();
        messageLabel.Text = string.Empty;
    }

    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Browsable(false)]
    public string InfoText
    {
        get
        {
            return messageLabel.Text;
        }
        set
        {
            messageLabel.Text = value;
            messageLabel.Update();
            if (Dock != DockStyle.Fill)
            {
                // E.g. label top 15 and height 48 gives 78; an icon 32 high gives 62; the banner
                // becomes 78 high.
                int num = messageLabel.Height + messageLabel.Top * 2;
                int num2 = iconPictureBox.Height + messageLabel.Top * 2;
                base.Height = Math.Max(num, num2);
            }
        }
    }

    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Browsable(false)]
    public override string Text
    {
        get
        {
            return InfoText;
        }
        set
        {
            InfoText = value;
        }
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
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(InfoBanner));
        outerPanel = new PanelControl();
        innerPanel = new PanelControl();
        iconPictureBox = new PictureBox();
        messageLabel = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)outerPanel).BeginInit();
        outerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)innerPanel).BeginInit();
        innerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)iconPictureBox).BeginInit();
        SuspendLayout();
        outerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        outerPanel.Controls.Add(innerPanel);
        outerPanel.Dock = DockStyle.Fill;
        outerPanel.Location = new System.Drawing.Point(0, 0);
        outerPanel.Name = StringLookup.GetString(-1399671170);
        outerPanel.Size = new System.Drawing.Size(500, 140);
        outerPanel.TabIndex = 0;
        innerPanel.Controls.Add(iconPictureBox);
        innerPanel.Controls.Add(messageLabel);
        innerPanel.Dock = DockStyle.Fill;
        innerPanel.Location = new System.Drawing.Point(0, 0);
        innerPanel.Name = StringLookup.GetString(-1399704255);
        innerPanel.Size = new System.Drawing.Size(500, 140);
        innerPanel.TabIndex = 12;
        iconPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringLookup.GetString(-1399674767));
        iconPictureBox.Location = new System.Drawing.Point(15, 15);
        iconPictureBox.Name = StringLookup.GetString(-1399674487);
        iconPictureBox.Size = new System.Drawing.Size(32, 32);
        iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        iconPictureBox.TabIndex = 8;
        iconPictureBox.TabStop = false;
        messageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        messageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        messageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        messageLabel.Appearance.Options.UseFont = true;
        messageLabel.Appearance.Options.UseForeColor = true;
        messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        messageLabel.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        messageLabel.Location = new System.Drawing.Point(53, 15);
        messageLabel.Name = StringLookup.GetString(-1399704226);
        messageLabel.Size = new System.Drawing.Size(442, 32);
        messageLabel.TabIndex = 7;
        messageLabel.Text = StringLookup.GetString(-1399704212);
        base.Controls.Add(outerPanel);
        base.Name = StringLookup.GetString(-1399704199);
        base.Size = new System.Drawing.Size(500, 140);
        ((System.ComponentModel.ISupportInitialize)outerPanel).EndInit();
        outerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)innerPanel).EndInit();
        innerPanel.ResumeLayout(false);
        innerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)iconPictureBox).EndInit();
        ResumeLayout(false);
    }
}
