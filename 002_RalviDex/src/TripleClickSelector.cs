/*
 * Counts mouse-up events on one control and, on each third one within the timer window, selects
 * all text if the control is a FastColoredTextBox. Each mouse-up stops and restarts a 400 ms
 * WinForms timer whose tick clears the count, so every click must follow the previous one within
 * 400 ms.
 */
using System;
using System.Windows.Input;

internal sealed class TripleClickSelector
{
    // Implement triple click.
    private volatile int clickCount;
    private readonly System.Windows.Forms.Timer timer;
    private readonly System.Windows.Forms.Control control;

    public TripleClickSelector(System.Windows.Forms.Control control)
    {
        this.control = control ?? throw new ArgumentNullException(StringLookup.GetString(-1399674208));

        this.control.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);

        timer = new System.Windows.Forms.Timer();
        timer.Interval = 400;
        timer.Tick += new System.EventHandler(OnTimerTick);
    }

    private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        timer.Stop();

        clickCount++;

        if (clickCount == 3)
        {
            if (control is FastColoredTextBoxNS.FastColoredTextBox textBox)
            {
                textBox.SelectAll();
            }

            // Reset right away so that the next click counts as the first of a new sequence.
            clickCount = 0;
        }

        if (clickCount < 3)
        {
            timer.Start();
        }
    }

    private void OnTimerTick(object sender, EventArgs e)
    {
        timer.Stop();
        clickCount = 0;
    }
}
