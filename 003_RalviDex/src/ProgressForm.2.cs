/*
 * Provides a modal progress window that a running operation drives through IOperationStatus. Calls
 * made from other threads are passed to the form's thread with Invoke, which waits until the UI
 * has handled them. Messages and errors collect in a read-only log, while the title and the single
 * button show the state of the run. The button runs handlers that other code registers, and the
 * form refuses to close until Accept allows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal class ProgressForm : BaseDialogForm, IOperationStatus {
    /// <summary>
    /// These delegates match the public methods so that each method can call itself again on the UI
    /// thread.
    /// </summary>
    private delegate void AppendMessageHandler(string message, bool isError);
    private delegate void ShowErrorHandler(Exception exception);
    private delegate void AbortHandler();
    private delegate void CompleteHandler();

    /// <summary>
    /// Holds the multicast delegate that the button runs; it is changed only through AddFinished
    /// and RemoveFinished.
    /// </summary>
    private CancelHandler finishedHandler;
    /// <summary>
    /// Only Accept sets this; while it is false, FormClosing cancels every close request.
    /// </summary>
    private bool canClose;
    private readonly int ownerThreadId;
    /// <summary>
    /// Fail sets this so that Close3 keeps the "Error" title instead of replacing it with
    /// "Completed".
    /// </summary>
    private bool hasError;
    private System.ComponentModel.IContainer progressComponents;
    public PanelControl paButtons;
    private SimpleButton bbStop;
    private BevelLine bevelLine1;
    private LogControl edMessages;

    public ProgressForm() {
        InitializeProgressComponent();
        ownerThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        // The log is anchored on all four sides after layout, so it grows and shrinks with the
        // form while the button panel stays docked at the bottom.
        edMessages.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
    }

    /// <summary>
    /// ShowDialog blocks, so the caller waits here until Accept closes the form.
    /// </summary>
    public void Confirm(bool isCancellable) {
        bbStop.Text = (isCancellable ? "Cancel" : "Stop");
        ShowDialog();
    }

    /// <summary>
    /// canClose must be set before Close, otherwise FormClosing would cancel the close. Unlike the
    /// other public methods, this one does not switch to the UI thread.
    /// </summary>
    public void Accept() {
        canClose = true;
        Close();
    }

    public void Notify(string message, bool isError) {
        // Invoke runs this same method on the form's thread and blocks the calling thread until it
        // finishes. The early return stops the message from being added a second time.
        if (InvokeRequired) {
            Invoke(new AppendMessageHandler(Notify), message, isError);
            return;
        }
        // Error lines go through AppendColoredText and other lines through AppendLine. Both end
        // with CRLF and then call ClearAndGoToEnd.
        if (isError) {
            edMessages.AppendColoredText(message + "\r\n");
            edMessages.ClearAndGoToEnd();
            return;
        }
        AppendLine(message);
    }

    private void AppendLine(string message) {
        edMessages.AppendText(message + "\r\n");
        edMessages.ClearAndGoToEnd();
    }

    public void Fail(Exception exception) {
        if (InvokeRequired) {
            Invoke(new ShowErrorHandler(Fail), exception);
            return;
        }
        // Only the exception's Message is logged; its stack trace is not shown.
        hasError = true;
        Text = "Error";
        edMessages.AppendColoredText(exception.Message + "\r\n");
    }

    public void Complete() {
        if (InvokeRequired) {
            Invoke(new AbortHandler(Complete));
            return;
        }
        // The button reads "Close" but stays disabled, so the finished handlers cannot run again
        // until Close3 enables it.
        AppendLine("Please wait while process aborting...\r\n");
        bbStop.Text = "Close";
        bbStop.Enabled = false;
    }

    public void Close3() {
        if (InvokeRequired) {
            Invoke(new CompleteHandler(Close3));
            return;
        }
        // The form becomes resizable and the button is enabled again. A click still only runs the
        // finished handlers, because the form closes only after Accept sets canClose.
        bbStop.Text = "Close";
        bbStop.Enabled = true;
        if (!hasError) {
            Text = "Completed";
        }
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
    }

    /// <summary>
    /// Adds a handler without a lock. If another thread replaces finishedHandler between the read
    /// and CompareExchange, the exchange fails and returns the newer delegate, and the loop retries
    /// with it, so no concurrent addition is lost. Combining with a null field gives just the
    /// handler.
    /// </summary>
    public void AddFinished(CancelHandler handler) {
        CancelHandler current = finishedHandler;
        CancelHandler previous;
        do {
            previous = current;
            CancelHandler combined = (CancelHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(
                ref finishedHandler, combined, previous);
        } while (current != previous);
    }

    /// <summary>
    /// Uses the same retry loop as AddFinished. Removing a handler that was never added leaves the
    /// delegate unchanged, and removing the last handler sets the field to null.
    /// </summary>
    public void RemoveFinished(CancelHandler handler) {
        CancelHandler current = finishedHandler;
        CancelHandler previous;
        do {
            previous = current;
            CancelHandler remaining = (CancelHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(
                ref finishedHandler, remaining, previous);
        } while (current != previous);
    }

    /// <summary>
    /// Runs every handler added through AddFinished, in the order they were added.
    /// </summary>
    private void bbStop_Click(object sender, EventArgs e) {
        finishedHandler();
    }

    /// <summary>
    /// The button's DialogResult is Cancel, so a click also asks the modal form to close;
    /// cancelling here keeps the form open until Accept.
    /// </summary>
    private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e) {
        if (!canClose) {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// When disposing, this disposes the component container and then lets the base form dispose
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (progressComponents != null)) {
            progressComponents.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeProgressComponent() {
        this.paButtons = new DevExpress.XtraEditors.PanelControl();
        this.bbStop = new DevExpress.XtraEditors.SimpleButton();
        this.bevelLine1 = new BevelLine();
        this.edMessages = new LogControl();
        ((System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paButtons.Controls.Add(this.bbStop);
        this.paButtons.Controls.Add(this.bevelLine1);
        this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        // The panel starts at 241, and 241 plus its height of 50 equals the client height of 291,
        // so it sits exactly at the bottom edge.
        this.paButtons.Location = new System.Drawing.Point(0, 241);
        this.paButtons.Name = "paButtons";
        this.paButtons.Size = new System.Drawing.Size(575, 50);
        this.paButtons.TabIndex = 5;
        // 
        // bbStop
        // 
        this.bbStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.bbStop.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bbStop.Appearance.Options.UseFont = true;
        this.bbStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bbStop.Location = new System.Drawing.Point(250, 13);
        this.bbStop.Margin = new System.Windows.Forms.Padding(4);
        this.bbStop.Name = "bbStop";
        this.bbStop.Size = new System.Drawing.Size(75, 25);
        this.bbStop.TabIndex = 5;
        this.bbStop.Text = "Stop";
        this.bbStop.Click += new System.EventHandler(this.bbStop_Click);
        // 
        // bevelLine1
        // 
        this.bevelLine1.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelLine1.Location = new System.Drawing.Point(0, 0);
        this.bevelLine1.Name = "bevelLine1";
        this.bevelLine1.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.bevelLine1.Size = new System.Drawing.Size(575, 4);
        this.bevelLine1.TabIndex = 2;
        // 
        // edMessages
        // 
        this.edMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edMessages.Location = new System.Drawing.Point(12, 12);
        this.edMessages.Margin = new System.Windows.Forms.Padding(4);
        this.edMessages.Name = "edMessages";
        this.edMessages.SetReadOnly(true);
        this.edMessages.Size = new System.Drawing.Size(550, 218);
        this.edMessages.TabIndex = 6;
        // 
        // ProgressForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(575, 291);
        // Without a control box the title bar has no close button, and any other close attempt
        // still passes through FormClosing.
        this.ControlBox = false;
        this.Controls.Add(this.edMessages);
        this.Controls.Add(this.paButtons);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ProgressForm";
        this.Text = "Please Wait...";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
