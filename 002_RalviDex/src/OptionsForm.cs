/*
 * Layout for a tabbed options dialog: sets Segoe UI 10 fonts and the sizes and positions of
 * inherited panels, buttons and labels, suspending layout while doing so.
 */
using System.ComponentModel;
using System.Drawing;

internal class OptionsForm2 : TabbedDialog
{
    private IContainer components = null;

    public OptionsForm2()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        ((ISupportInitialize)(this.FooterPanel)).BeginInit();
        this.FooterPanel.SuspendLayout();
        this.FirstTabPage.SuspendLayout();
        ((ISupportInitialize)(this.SidePicture)).BeginInit();
        ((ISupportInitialize)(this.ContentPanel)).BeginInit();
        this.ContentPanel.SuspendLayout();
        ((ISupportInitialize)(this.TabControl)).BeginInit();
        this.TabControl.SuspendLayout();
        this.SuspendLayout();

        this.PageLabel.Appearance.Font = new Font("Segoe UI", 10F);
        this.PageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.PageLabel.Margin = new System.Windows.Forms.Padding(4);
        this.PageLabel.Size = new System.Drawing.Size(154, 16);
        this.PageLabel.Text = "Show Advanced >>";

        this.ThirdButton.Appearance.Font = new Font("Segoe UI", 10F);
        this.ThirdButton.Appearance.Options.UseFont = true;
        this.ThirdButton.Location = new System.Drawing.Point(191, 13);
        this.ThirdButton.Size = new System.Drawing.Size(75, 25);

        this.FooterButton.Appearance.Font = new Font("Segoe UI", 10F);
        this.FooterButton.Appearance.Options.UseFont = true;
        this.FooterButton.Size = new System.Drawing.Size(75, 25);

        this.SecondButton.Appearance.Font = new Font("Segoe UI", 10F);
        this.SecondButton.Appearance.Options.UseFont = true;
        this.SecondButton.Location = new System.Drawing.Point(110, 13);
        this.SecondButton.Size = new System.Drawing.Size(75, 25);

        this.FourthButton.Appearance.Font = new Font("Segoe UI", 10F);
        this.FourthButton.Appearance.Options.UseFont = true;
        this.FourthButton.Location = new System.Drawing.Point(272, 13);
        this.FourthButton.Margin = new System.Windows.Forms.Padding(3);
        this.FourthButton.Size = new System.Drawing.Size(75, 25);

        // 
        // FooterPanel
        // 
        this.FooterPanel.Location = new System.Drawing.Point(0, 407);
        this.FooterPanel.Margin = new System.Windows.Forms.Padding(4);
        this.FooterPanel.Size = new System.Drawing.Size(665, 50);

        // 
        // FirstTabPage
        // 
        this.FirstTabPage.Margin = new System.Windows.Forms.Padding(4);
        this.FirstTabPage.Size = new System.Drawing.Size(483, 358);

        // 
        // SidePicture
        // 
        this.SidePicture.Location = new System.Drawing.Point(2, 2);
        this.SidePicture.Margin = new System.Windows.Forms.Padding(4);
        this.SidePicture.Size = new System.Drawing.Size(178, 358);
        this.SidePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;

        // 
        // ContentPanel
        // 
        this.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
        this.ContentPanel.Size = new System.Drawing.Size(665, 362);

        // 
        // TabControl
        // 
        this.TabControl.Location = new System.Drawing.Point(180, 2);
        this.TabControl.Margin = new System.Windows.Forms.Padding(4);
        this.TabControl.Size = new System.Drawing.Size(483, 358);

        // 
        // SecondTabPage
        // 
        this.SecondTabPage.Margin = new System.Windows.Forms.Padding(4);
        this.SecondTabPage.Size = new System.Drawing.Size(433, 360);

        // 
        // FirstButton
        // 
        this.FirstButton.Appearance.Font = new Font("Segoe UI", 10F);
        this.FirstButton.Appearance.Options.UseFont = true;
        this.FirstButton.Location = new System.Drawing.Point(29, 13);
        this.FirstButton.Size = new System.Drawing.Size(75, 25);

        // 
        // HeaderLabel
        // 
        this.HeaderLabel.Appearance.Font = new Font("Segoe UI", 10F);
        this.HeaderLabel.Margin = new System.Windows.Forms.Padding(4);
        this.HeaderLabel.Padding = new System.Windows.Forms.Padding(20, 18, 20, 18);
        this.HeaderLabel.Size = new System.Drawing.Size(600, 45);

        // 
        // CountLabel
        // 
        this.CountLabel.Appearance.Font = new Font("Segoe UI", 10F);
        this.CountLabel.Location = new System.Drawing.Point(600, 0);
        this.CountLabel.Margin = new System.Windows.Forms.Padding(4);

        // 
        // ConfigForm
        // 
        this.ClientSize = new System.Drawing.Size(665, 457);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "ConfigForm";
        ((ISupportInitialize)(this.FooterPanel)).EndInit();
        this.FooterPanel.ResumeLayout(false);
        this.FirstTabPage.ResumeLayout(false);
        this.FirstTabPage.PerformLayout();
        ((ISupportInitialize)(this.SidePicture)).EndInit();
        ((ISupportInitialize)(this.ContentPanel)).EndInit();
        this.ContentPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.TabControl)).EndInit();
        this.TabControl.ResumeLayout(false);

        this.ResumeLayout(false);
    }
}
