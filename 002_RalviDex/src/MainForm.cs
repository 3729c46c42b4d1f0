/*
 * Main window on MainShell with a resource icon and an 800 by 400 minimum size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

internal sealed class MainForm : MainShell
{
  public MainForm(DialogContext context, IConverterRegistry app)
    : base(context, app)
  {
    this.InitializeComponent();

    // Overrides the 1068 by 591 designer size.
    this.ClientSize = new System.Drawing.Size(1200, 730);
  }

  protected override int GetPreferredHeight() => 580;

  private void InitializeComponent()
  {
    ComponentResourceManager baseResource = new ComponentResourceManager(typeof (MainForm));
    this.SuspendLayout();
    this.ClientSize = new Size(1068, 591);
    this.Icon = (Icon) baseResource.GetObject(StringLookup.GetString(-1399748335));
    this.MinimumSize = new Size(800, 400);
    this.Name = StringLookup.GetString(-1399748318);
    this.ResumeLayout(false);
  }
}
