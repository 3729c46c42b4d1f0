using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

partial class WaitControl
{
#region Methods

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        paMain = new PanelControl();
        pbDirect = new ProgressBarControl();
        pbMarquee = new MarqueeProgressBarControl();
        laWait = new LabelControl();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)pbDirect.Properties).BeginInit();
        ((ISupportInitialize)pbMarquee.Properties).BeginInit();
        SuspendLayout();
        paMain.Controls.Add(pbDirect);
        paMain.Controls.Add(pbMarquee);
        paMain.Controls.Add(laWait);
        paMain.Dock = DockStyle.Fill;
        paMain.Location = new System.Drawing.Point(0, 0);
        paMain.Name = "paMain";
        paMain.Size = new System.Drawing.Size(231, 59);
        paMain.TabIndex = 0;
        pbDirect.Location = new System.Drawing.Point(4, 29);
        pbDirect.Name = "pbDirect";
        pbDirect.Size = new System.Drawing.Size(223, 18);
        pbDirect.TabIndex = 2;
        pbMarquee.Dock = DockStyle.Top;
        pbMarquee.EditValue = 0;
        pbMarquee.Location = new System.Drawing.Point(2, 27);
        pbMarquee.Margin = new Padding(10);
        pbMarquee.Name = "pbMarquee";
        pbMarquee.Padding = new Padding(5, 0, 5, 0);
        pbMarquee.Size = new System.Drawing.Size(227, 18);
        pbMarquee.TabIndex = 1;
        laWait.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
        laWait.Appearance.Options.UseFont = true;
        laWait.AutoSizeMode = LabelAutoSizeMode.None;
        laWait.Dock = DockStyle.Top;
        laWait.LineLocation = LineLocation.Center;
        laWait.Location = new System.Drawing.Point(2, 2);
        laWait.Name = "laWait";
        laWait.Padding = new Padding(70, 0, 0, 0);
        laWait.Size = new System.Drawing.Size(227, 25);
        laWait.TabIndex = 0;
        laWait.Text = "Please wait...";
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(paMain);
        Name = "WaitControl";
        Size = new System.Drawing.Size(231, 59);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)pbDirect.Properties).EndInit();
        ((ISupportInitialize)pbMarquee.Properties).EndInit();
        ResumeLayout(false);
    }

#endregion

    // Fields
    private IContainer components;
    private PanelControl paMain;
    private LabelControl laWait;
    private MarqueeProgressBarControl pbMarquee;
    private ProgressBarControl pbDirect;
}
