/// <summary>
/// Themed dialog form with a fixed border and a 315x211 client area, centered on screen, with no
/// minimize or maximize box, icon or taskbar entry.
/// </summary>
internal class FixedSizeDialog : ThemedForm
{
    private System.ComponentModel.IContainer components;

    public FixedSizeDialog()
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

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // FixedSizeDialog
        // 
        this.ClientSize = new System.Drawing.Size(315, 211);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.GetString(-1399672625);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
    }
}
