/*
 * Panel that paints a two-pixel horizontal line at its vertical middle, inset by its left and
 * right padding and redrawn on every size change: one row in the line color, by default the system
 * scroll-bar color, and one row in the back color below.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class SeparatorLine : PlaceholderPanel
{
    private Color lineColor;
    private System.ComponentModel.IContainer components;

    public SeparatorLine()
    {
        InitializeComponent();
        lineColor = Color.FromKnownColor(KnownColor.ScrollBar);
    }
    private void OnPaintLine(object sender, PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;
        // E.g. height 4 gives 2: the colored row is drawn at y 1 and the back-color row at y 2.
        int num = base.Height / 2;
        graphics.DrawLine(new Pen(lineColor, 1f), base.Padding.Left, num - 1, base.Width - base.Padding.Right - 1, num - 1);
        graphics.DrawLine(new Pen(BackColor, 1f), base.Padding.Left, num, base.Width - base.Padding.Right - 1, num);
    }
    public Color GetLineColor()
    {
        return lineColor;
    }
    public void SetLineColor(Color value)
    {
        lineColor = value;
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
        SuspendLayout();
        base.Name = StringLookup.GetString(-1399674175);
        base.Size = new Size(538, 4);
        base.SizeChanged += delegate
        {
            Invalidate();
        };
        base.Paint += OnPaintLine;
        ResumeLayout(false);
    }
}
