/*
 * Sends window message 11 to a control's handle, with false to suspend redrawing and true to
 * resume it. Resuming also calls Refresh, so changes made while suspended get painted.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class WindowRedrawHelper
{
    [DllImport("user32.dll")]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

    public static void SuspendRedraw(Control parent)
    {
        SendMessage(parent.Handle, 11, false, 0);
    }

    public static void ResumeRedraw(Control parent)
    {
        SendMessage(parent.Handle, 11, true, 0);
        parent.Refresh();
    }
}
