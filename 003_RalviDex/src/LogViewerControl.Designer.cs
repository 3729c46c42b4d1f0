using System.ComponentModel;
using FastColoredTextBoxNS;

internal partial class LogViewerControl
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
            this.tbLog = new FastColoredTextBox();
            this.SuspendLayout();
            // 
            // tbLog
            // 
            this.tbLog.AutoScrollMinSize = new System.Drawing.Size(27, 15);
            this.tbLog.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLog.Font = new System.Drawing.Font("Consolas", 10F);
            this.tbLog.Location = new System.Drawing.Point(0, 0);
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.Size = new System.Drawing.Size(443, 345);
            this.tbLog.TabIndex = 0;
            // 
            // LogViewerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLog);
            this.Name = "LogViewerControl";
            this.Size = new System.Drawing.Size(443, 345);
            this.ResumeLayout(false);
    }

    #endregion

    private FastColoredTextBox tbLog;

}
