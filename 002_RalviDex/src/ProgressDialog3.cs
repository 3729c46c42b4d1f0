using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

/// <summary>
/// Progress window for a running task; it refuses to close until OnOpened permits it, and marshals
/// status calls from worker threads onto the UI thread.
/// </summary>
internal sealed class ProgressDialog3 : FixedSizeDialog, ILifecycleHandler
{
	private ShowHandler lifecycleHandlers;

	private bool closeAllowed;

	private readonly int ownerThreadId;

	private bool failed;

	private IContainer components;

	public PanelControl BottomPanel;

	private SimpleButton simpleButton;

	private SeparatorLine labelControl;

	private OutputEditorPanel outputRichTextBox;

	public ProgressDialog3()
	{
		InitializeComponent();
		// Recorded at construction, so the dialog must be created on the thread that will own its
		// window.
		ownerThreadId = Thread.CurrentThread.ManagedThreadId;
		outputRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	}

	/// <summary>
	/// Sets the button caption, centres it in the bottom panel, then blocks in ShowDialog until the
	/// dialog closes.
	/// </summary>
	public void SetClosed(bool closable)
	{
		simpleButton.Text = closable ? StringLookup.GetString(-1399672795) : "确定";
		simpleButton.Left = (BottomPanel.Width - simpleButton.Width) / 2;
		base.ShowDialog();
	}

	/// <summary>
	/// The only place closeAllowed is set; without it _FormClosing cancels every close attempt.
	/// </summary>
	public void OnOpened()
	{
		closeAllowed = true;
		base.Close();
	}

	/// <summary>
	/// Primary text goes through AppendPrimaryText; other text is appended as an ordinary line.
	/// Calls from other threads are queued without waiting.
	/// </summary>
	public void OnStatusChanged(string text, bool primary)
	{
		if (base.InvokeRequired)
		{
			base.BeginInvoke(new AppendLogDelegate(OnStatusChanged), text, primary);
			return;
		}
		if (!primary)
		{
			AppendLine(text);
			return;
		}
		outputRichTextBox.AppendPrimaryText(text + StringLookup.GetString(-1399676686));
		outputRichTextBox.ScrollToEnd();
	}

	private void AppendLine(string text)
	{
		outputRichTextBox.AppendText(text + StringLookup.GetString(-1399676686));
		outputRichTextBox.ScrollToEnd();
	}

	/// <summary>
	/// Marks the run as failed so OnStopped keeps the failure title instead of replacing it.
	/// </summary>
	public void OnFailed(Exception exception)
	{
		if (base.InvokeRequired)
		{
			base.BeginInvoke(new ErrorDelegate(OnFailed), exception);
			return;
		}
		failed = true;
		this.Text = StringLookup.GetString(-1399704259);
		outputRichTextBox.AppendPrimaryText(ProcessHelper.GetExceptionText(exception) + StringLookup.GetString(-1399676686));
	}

	/// <summary>
	/// Uses Invoke rather than BeginInvoke, so the caller waits until the button is disabled before
	/// continuing.
	/// </summary>
	public void OnStarted()
	{
		if (base.InvokeRequired)
		{
			base.Invoke(new StopDelegate(OnStarted));
			return;
		}
		AppendLine(StringLookup.GetString(-1399705914));
		simpleButton.Text = StringLookup.GetString(-1399671800);
		simpleButton.Enabled = false;
	}

	/// <summary>
	/// Re-enables the button and makes the window resizable; the title changes only when no failure
	/// was reported.
	/// </summary>
	public void OnStopped()
	{
		if (base.InvokeRequired)
		{
			base.Invoke(new FinishDelegate(OnStopped));
			return;
		}
		simpleButton.Text = StringLookup.GetString(-1399671800);
		simpleButton.Enabled = true;
		if (!failed)
		{
			this.Text = StringLookup.GetString(-1399679190);
		}
		base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
	}

	/// <summary>
	/// Lock-free add: retries the compare-exchange until no other thread has swapped the delegate
	/// list in between.
	/// </summary>
	public void AddLifecycleListener(ShowHandler handler)
	{
		ShowHandler current = lifecycleHandlers;
		ShowHandler previous;
		do
		{
			previous = current;
			ShowHandler combined = (ShowHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref lifecycleHandlers, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Lock-free remove, using the same retry loop as AddLifecycleListener.
	/// </summary>
	public void RemoveLifecycleListener(ShowHandler handler)
	{
		ShowHandler current = lifecycleHandlers;
		ShowHandler previous;
		do
		{
			previous = current;
			ShowHandler remaining = (ShowHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref lifecycleHandlers, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Cancels every close, including the system close, until OnOpened has run.
	/// </summary>
	private void _FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!closeAllowed)
		{
			e.Cancel = true;
		}
	}

	private void _FormSizeChanged(object sender, EventArgs e)
	{
		simpleButton.Left = (BottomPanel.Width - simpleButton.Width) / 2;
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
		BottomPanel = new DevExpress.XtraEditors.PanelControl();
		simpleButton = new DevExpress.XtraEditors.SimpleButton();
		labelControl = new SeparatorLine();
		outputRichTextBox = new OutputEditorPanel();
		((System.ComponentModel.ISupportInitialize)(BottomPanel)).BeginInit();
		((System.Windows.Forms.Control)(BottomPanel)).SuspendLayout();
		base.SuspendLayout();
		BottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		((System.Windows.Forms.Control)(BottomPanel)).Controls.Add((System.Windows.Forms.Control)(simpleButton));
		((System.Windows.Forms.Control)(BottomPanel)).Controls.Add((System.Windows.Forms.Control)(labelControl));
		((System.Windows.Forms.Control)(BottomPanel)).Dock = System.Windows.Forms.DockStyle.Bottom;
		((System.Windows.Forms.Control)(BottomPanel)).Location = new System.Drawing.Point(0, 323);
		((System.Windows.Forms.Control)(BottomPanel)).Name = "panelControl1";
		((System.Windows.Forms.Control)(BottomPanel)).Size = new System.Drawing.Size(647, 50);
		((System.Windows.Forms.Control)(BottomPanel)).TabIndex = 5;
		((DevExpress.XtraEditors.BaseStyleControl)(simpleButton)).Appearance.Font = new System.Drawing.Font("Microsoft YaHei UI", 10f);
		((DevExpress.XtraEditors.BaseStyleControl)(simpleButton)).Appearance.Options.UseFont = true;
		((DevExpress.XtraEditors.BaseButton)(simpleButton)).DialogResult = System.Windows.Forms.DialogResult.Cancel;
		((System.Windows.Forms.Control)(simpleButton)).Location = new System.Drawing.Point(275, 12);
		((System.Windows.Forms.Control)(simpleButton)).Margin = new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)(simpleButton)).Name = "simpleButton";
		((System.Windows.Forms.Control)(simpleButton)).Size = new System.Drawing.Size(75, 25);
		((System.Windows.Forms.Control)(simpleButton)).TabIndex = 5;
		((System.Windows.Forms.Control)(simpleButton)).Text = "确定";
		simpleButton.Click += (sender, e) => lifecycleHandlers.Invoke();
		labelControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
		((System.Windows.Forms.Control)(labelControl)).Dock = System.Windows.Forms.DockStyle.Top;
		labelControl.SetLineColor(System.Drawing.SystemColors.ScrollBar);
		((System.Windows.Forms.Control)(labelControl)).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)(labelControl)).Name = "labelControl";
		((System.Windows.Forms.Control)(labelControl)).Size = new System.Drawing.Size(647, 4);
		((System.Windows.Forms.Control)(labelControl)).TabIndex = 2;
		((System.Windows.Forms.Control)(outputRichTextBox)).BackColor = System.Drawing.SystemColors.ControlLightLight;
		((System.Windows.Forms.Control)(outputRichTextBox)).Font = new System.Drawing.Font("Microsoft YaHei", 10f);
		((System.Windows.Forms.Control)(outputRichTextBox)).Location = new System.Drawing.Point(12, 12);
		((System.Windows.Forms.Control)(outputRichTextBox)).Margin = new System.Windows.Forms.Padding(4);
		((System.Windows.Forms.Control)(outputRichTextBox)).Name = "outputRichTextBox";
		outputRichTextBox.SetReadOnly(true);
		((System.Windows.Forms.Control)(outputRichTextBox)).Size = new System.Drawing.Size(622, 300);
		((System.Windows.Forms.Control)(outputRichTextBox)).TabIndex = 6;
		outputRichTextBox.WordWrapEnabled = true;
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.ClientSize = new System.Drawing.Size(647, 373);
		base.ControlBox = false;
		base.Controls.Add((System.Windows.Forms.Control)(outputRichTextBox));
		base.Controls.Add((System.Windows.Forms.Control)(BottomPanel));
		this.Font = new System.Drawing.Font("Microsoft YaHei", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MinimumSize = new System.Drawing.Size(300, 200);
		base.Name = "FormIoTaskDialog";
		this.Text = "I/O 任务";
		base.FormClosing += _FormClosing;
		base.SizeChanged += _FormSizeChanged;
		((System.ComponentModel.ISupportInitialize)(BottomPanel)).EndInit();
		((System.Windows.Forms.Control)(BottomPanel)).ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private delegate void AppendLogDelegate(string text, bool primary);

	private delegate void StopDelegate();

	private delegate void FinishDelegate();

	private delegate void ErrorDelegate(Exception exception);
}
