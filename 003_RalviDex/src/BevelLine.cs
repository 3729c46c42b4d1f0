/*
 * Custom control that draws an etched horizontal line: a 1-pixel line in the configurable color
 * with a white line directly beneath it, repainted whenever the control is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class BevelLine : BaseUserControl
{
    public BevelLine()
    {
        this.InitializeComponent();
        this.lineColor = Color.FromKnownColor(KnownColor.ScrollBar);
    }

    private void BevelLine_Paint(object sender, PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;
        // With the default height of 4, middle is 2, so the colored line sits at y = 1 and the
        // white one at y = 2; both are inset by Padding left and right.
        int middle = this.Height / 2;
        graphics.DrawLine(new Pen(this.lineColor, 1f), this.Padding.Left, middle - 1, this.Width - this.Padding.Right - 1, middle - 1);
        graphics.DrawLine(new Pen(Color.White, 1f), this.Padding.Left, middle, this.Width - this.Padding.Right - 1, middle);
    }

    public Color GetLineColor()
    {
        return this.lineColor;
    }

    public void SetLineColor(Color color)
    {
        this.lineColor = color;
    }

    private void BevelLine_SizeChanged(object sender, EventArgs e)
    {
        this.Invalidate();
    }

    protected override void Dispose(bool disposing)
    {
        bool flag = disposing && this.components != null;
        if (flag)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        base.SuspendLayout();
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Name = "BevelLine";
        base.Size = new Size(538, 4);
        base.SizeChanged += new EventHandler(this.BevelLine_SizeChanged);
        base.Paint += new PaintEventHandler(this.BevelLine_Paint);
        base.ResumeLayout(false);
    }

    private Color lineColor;

    private System.ComponentModel.IContainer components;
}
