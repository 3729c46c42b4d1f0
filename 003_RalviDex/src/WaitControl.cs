/*
 * An overlay shown centered on a host form while work runs. It disables the host's other direct
 * child controls and restores their earlier Enabled values when it closes. In Marquee mode it
 * shows an indeterminate bar; in Direct mode it shows a bar driven by a BackgroundWorker's
 * ProgressChanged percentages. ShowOnForm attaches the overlay and subscribes to the host's
 * SizeChanged and the worker's events, and CloseOverlay undoes each of these. CloseOverlay runs
 * automatically when the worker completes, or must be called by the caller when there is no
 * worker. Both methods use the host form passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal partial class WaitControl : BaseUserControl
{
    #region WaitMode enum
    public enum WaitMode
    {
        Marquee,
        Direct
    }
    #endregion

    // Fields
    private Form hostForm;
    private WaitMode waitMode;
    /// <summary>
    /// Holds only the host's direct children, each with the Enabled value it had before the overlay
    /// appeared.
    /// </summary>
    private Dictionary<Control, bool> savedEnabledStates;
    private BackgroundWorker worker;

    // Methods
    public WaitControl()
        : this(null, WaitMode.Marquee)
    {

    }

    public WaitControl(Form form, WaitMode mode)
    {
        InitializeComponent();
        hostForm = form;
        waitMode = mode;

        pbMarquee.Visible = waitMode == WaitMode.Marquee;
        pbDirect.Visible = waitMode == WaitMode.Direct;
        worker = null;
        savedEnabledStates = new Dictionary<Control, bool>();
    }

    private void CenterOnForm()
    {
        // Integer division keeps the overlay centered. For example, a client width of 500 and a
        // width of 231 give Left = (500 - 231) / 2 = 134.
        Left = (hostForm.ClientSize.Width - Width)/2;
        Top = (hostForm.ClientSize.Height - Height)/2;
    }

    private void DisableFormControls()
    {
        RestoreFormControls();
        foreach (Control item in hostForm.Controls)
        {
            // The overlay is already in the host's Controls when this runs, so it is skipped to
            // keep it enabled.
            if (!ReferenceEquals(item, this))
            {
                // Add throws on a duplicate key. The restore above keeps a second show, without a
                // close in between, from failing on controls already recorded or saving disabled
                // states.
                savedEnabledStates.Add(item, item.Enabled);
                item.Enabled = false;
            }
        }
    }

    private void RestoreFormControls()
    {
        foreach (KeyValuePair<Control, bool> pair in savedEnabledStates)
        {
            pair.Key.Enabled = pair.Value;
        }
        // Clearing the map makes a second restore, for example from CloseOverlay after
        // DisableFormControls, do nothing.
        savedEnabledStates.Clear();
    }

    private void hostForm_SizeChanged(object sender, EventArgs e)
    {
        CenterOnForm();
    }

    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // When the worker finishes, the overlay closes and unsubscribes from the worker without
        // the caller doing anything.
        CloseOverlay();
    }

    private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // This handler is only attached in Direct mode, and the percentage goes straight to the
        // visible bar.
        pbDirect.EditValue = e.ProgressPercentage;
    }

    public void ShowOnForm(BackgroundWorker backgroundWorker)
    {
        Parent = hostForm;
        worker = backgroundWorker;
        // Keeps the overlay centered while the host is resized. CloseOverlay removes this handler.
        hostForm.SizeChanged += hostForm_SizeChanged;
        hostForm.Controls.Add(this);
        // Resets the bar so a reused overlay does not start from the last run's value.
        pbDirect.EditValue = 0;
        CenterOnForm();
        BringToFront();
        // This runs after Controls.Add and BringToFront so that the overlay itself is in the
        // collection the loop skips.
        DisableFormControls();
        // With no worker, nothing closes the overlay automatically.
        if (backgroundWorker != null)
        {
            backgroundWorker.RunWorkerCompleted += worker_RunWorkerCompleted;
            if (waitMode == WaitMode.Direct)
            {
                backgroundWorker.ProgressChanged += worker_ProgressChanged;
            }
        }
    }

    public void ShowOnFormWithoutWorker()
    {
        ShowOnForm(null);
    }

    public void CloseOverlay()
    {
        // Unsubscribes from the same worker and under the same mode check used in ShowOnForm, so
        // the removed handlers match the ones that were added.
        if (worker != null)
        {
            worker.RunWorkerCompleted -= worker_RunWorkerCompleted;
            if (waitMode == WaitMode.Direct)
            {
                worker.ProgressChanged -= worker_ProgressChanged;
            }
        }
        // Controls are re-enabled before the overlay is removed from the host.
        RestoreFormControls();
        SendToBack();
        Visible = false;
        hostForm.Controls.Remove(this);
        hostForm.SizeChanged -= hostForm_SizeChanged;
        Parent = null;
    }

    public void ApplyStyleController(StyleController styleController)
    {
        // Applies the same style controller to both bars and the label.
        pbDirect.StyleController = styleController;
        pbMarquee.StyleController = styleController;
        laWait.StyleController = styleController;
    }
}
