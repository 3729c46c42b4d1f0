/*
 * Provides a modal progress window that collects status and error lines and can be driven from
 * worker threads. Each update method re-invokes itself on the UI thread when called from another
 * thread. The form refuses to close until Cancel sets the close flag. The single button raises the
 * stop handlers and changes from Stop or Cancel to Close through Start (abort requested) and
 * Finish (done). Fail marks the run as failed, so that Finish keeps the "Error" title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public class ProgressForm : BaseDialogForm, ITaskControl
{
	/// <summary>
	/// These private delegate types match the public update methods, so each method can pass itself
	/// to Invoke.
	/// </summary>
	private delegate void ProgressMessageHandler(string message, bool isError);

	private delegate void ProgressErrorHandler(Exception exception);

	private delegate void ProgressAbortHandler();

	private delegate void ProgressCompleteHandler();

	private StopHandler stopHandler;

	/// <summary>
	/// While this is false, FormClosing cancels every close attempt, including the one caused by
	/// the button's DialogResult.
	/// </summary>
	private bool closeAllowed;

	private readonly int ownerThreadId;

	/// <summary>
	/// This is set by Fail so that Finish leaves the "Error" title in place instead of showing
	/// "Completed".
	/// </summary>
	private bool hasError;

	private IContainer progressComponents;

	public PanelControl paButtons;

	private SimpleButton bbStop;

	private BevelLine bevelLine1;

	private LogControl edMessages;

	public ProgressForm()
	{
		this.InitializeComponent_2();
		this.ownerThreadId = Thread.CurrentThread.ManagedThreadId;
		// The anchors let the log grow with the window once Finish switches the border to a
		// sizable one.
		this.edMessages.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
	}

	public void SetCancelled(bool cancellable)
	{
		this.bbStop.Text = (cancellable ? "Cancel" : "Stop");
		// ShowDialog blocks the calling thread until the form closes, so workers must report
		// through the thread-marshalling methods.
		this.ShowDialog();
	}

	public void Cancel()
	{
		// Setting the flag first lets the FormClosing handler allow this close.
		this.closeAllowed = true;
		this.Close();
	}

	public void SetStatus(string message, bool isError)
	{
		if (base.InvokeRequired)
		{
			// Invoke is synchronous, so the worker waits until the line has been written on the UI
			// thread.
			base.Invoke(new ProgressForm.ProgressMessageHandler(this.SetStatus), new object[]
			{
				message,
				isError
			});
			return;
		}
		if (!isError)
		{
			this.AppendMessage(message);
			return;
		}
		// Error lines go through method_1 and normal lines go through method_0. Both get a
		// trailing CRLF and are followed by method_6.
		this.edMessages.method_1(message + "\r\n");
		this.edMessages.method_6();
	}

	private void AppendMessage(string message)
	{
		this.edMessages.method_0(message + "\r\n");
		this.edMessages.method_6();
	}

	public void Fail(Exception exception)
	{
		if (base.InvokeRequired)
		{
			base.Invoke(new ProgressForm.ProgressErrorHandler(this.Fail), new object[]
			{
				exception
			});
			return;
		}
		this.hasError = true;
		this.Text = "Error";
		// The title change is what later stops Finish from replacing it with "Completed".
		this.edMessages.method_1(exception.Message + "\r\n");
	}

	public void Start()
	{
		if (base.InvokeRequired)
		{
			base.Invoke(new ProgressForm.ProgressAbortHandler(this.Start));
			return;
		}
		// The text already ends in CRLF and AppendMessage adds another, so a blank line follows
		// it. The button stays disabled until Finish runs.
		this.AppendMessage("Please wait while process aborting...\r\n");
		this.bbStop.Text = "Close";
		this.bbStop.Enabled = false;
	}

	public void Finish()
	{
		if (base.InvokeRequired)
		{
			base.Invoke(new ProgressForm.ProgressCompleteHandler(this.Finish));
			return;
		}
		this.bbStop.Text = "Close";
		this.bbStop.Enabled = true;
		if (!this.hasError)
		{
			this.Text = "Completed";
		}
		// The form becomes resizable only at the end. Until then it has the fixed border and no
		// control box set in InitializeComponent_2.
		this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
	}

	public void AddCompletedHandler(StopHandler handler)
	{
		StopHandler current = this.stopHandler;
		StopHandler previous;
		do
		{
			previous = current;
			StopHandler combined = (StopHandler)Delegate.Combine(previous, handler);
			// This uses the same lock-free compare-and-swap retry loop as the remove method below.
			current = Interlocked.CompareExchange<StopHandler>(ref this.stopHandler, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveCompletedHandler(StopHandler handler)
	{
		StopHandler current = this.stopHandler;
		StopHandler previous;
		do
		{
			previous = current;
			StopHandler remaining = (StopHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<StopHandler>(ref this.stopHandler, remaining, previous);
		}
		while (current != previous);
	}

	private void bbStop_Click(object sender, EventArgs e)
	{
		this.stopHandler();
	}

	private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!this.closeAllowed)
		{
			// Cancelling here keeps the dialog open when the button's DialogResult or any other
			// source tries to close it.
			e.Cancel = true;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.progressComponents != null)
		{
			this.progressComponents.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent_2()
	{
		this.paButtons = new PanelControl();
		this.bbStop = new SimpleButton();
		this.bevelLine1 = new BevelLine();
		this.edMessages = new LogControl();
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		base.SuspendLayout();
		this.paButtons.BorderStyle = BorderStyles.NoBorder;
		this.paButtons.Controls.Add(this.bbStop);
		this.paButtons.Controls.Add(this.bevelLine1);
		this.paButtons.Dock = DockStyle.Bottom;
		// The panel's y position of 241 is the 291-pixel client height minus the panel's 50-pixel
		// height, so the panel sits flush at the bottom.
		this.paButtons.Location = new System.Drawing.Point(0, 241);
		this.paButtons.Name = "paButtons";
		this.paButtons.Size = new global::System.Drawing.Size(575, 50);
		this.paButtons.TabIndex = 5;
		this.bbStop.Anchor = AnchorStyles.Bottom;
		this.bbStop.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
		this.bbStop.Appearance.Options.UseFont = true;
		// On a modal form this makes a click try to close the dialog, which FormClosing blocks
		// until Cancel has run.
		this.bbStop.DialogResult = DialogResult.Cancel;
		this.bbStop.Location = new System.Drawing.Point(250, 13);
		this.bbStop.Margin = new Padding(4);
		this.bbStop.Name = "bbStop";
		this.bbStop.Size = new global::System.Drawing.Size(75, 25);
		this.bbStop.TabIndex = 5;
		this.bbStop.Text = "Stop";
		this.bbStop.Click += this.bbStop_Click;
		this.bevelLine1.Dock = DockStyle.Top;
		this.bevelLine1.SetLineColor(global::System.Drawing.SystemColors.ScrollBar);
		this.bevelLine1.Location = new System.Drawing.Point(0, 0);
		this.bevelLine1.Name = "bevelLine1";
		this.bevelLine1.Size = new global::System.Drawing.Size(575, 4);
		this.bevelLine1.TabIndex = 2;
		this.edMessages.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f);
		this.edMessages.Location = new System.Drawing.Point(12, 12);
		this.edMessages.Margin = new Padding(4);
		this.edMessages.Name = "edMessages";
		this.edMessages.method_9(true);
		this.edMessages.Size = new global::System.Drawing.Size(550, 218);
		this.edMessages.TabIndex = 6;
		base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new global::System.Drawing.Size(575, 291);
		// Without a control box the user cannot close the window from the title bar.
		base.ControlBox = false;
		base.Controls.Add(this.edMessages);
		base.Controls.Add(this.paButtons);
		this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.Name = "ProgressForm";
		this.Text = "Please Wait...";
		base.FormClosing += this.ProgressForm_FormClosing;
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
