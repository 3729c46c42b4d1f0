/*
 * Shows a connection-diagnosis log that other threads can write to, and it blocks user closing
 * until CancelForm runs. SetButtonState appends plain or coloured lines, switching to the UI
 * thread when needed. SetButtonVisible marks the run as finished. Closing stays blocked because
 * FormClosing checks the closing flag, and the window has no control box.
 */
using System.Windows.Forms;

partial class TestConnectionForm : DialogForm, IToolbarState, IAccessible
{
	/// <summary>
	/// Built from the enquiry button and handed out by GetButtons.
	/// </summary>
	readonly IColumnView mExcForm;
	bool closing = false;

	public TestConnectionForm()
	{
		InitializeComponent();
	}

	public TestConnectionForm(IControlBinder application, Form owner)
		: base(application, owner)
	{
		InitializeComponent();

		// Lets the log stretch with the resizable window, which has a minimum size of 400x300,
		// while the buttons stay bottom-right.
		edLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		bEnquiryAboutProblem.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

		mExcForm = application.CreateExceptionForm(bEnquiryAboutProblem);
	}

	public void SetButtonState(string message, bool error)
	{
		// Invoke re-runs this method with the same arguments on the UI thread and waits for it to
		// finish.
		if (InvokeRequired)
		{
			// SetButtonState is called in other thread
			this.Invoke(new WriteLogHandler(this.SetButtonState), new object[] { message, error });
		}
		else
		{
			if (error)
				edLog.AppendColoredText(message + "\r\n");
			else
				edLog.AppendText(message + "\r\n");

			edLog.ClearAndGoToEnd();
		}
	}

	/// <summary>
	/// This has no InvokeRequired check, so a caller on another thread must switch to the UI thread
	/// itself.
	/// </summary>
	public void SetButtonVisible(string message, bool error)
	{
		laHint.Text = "Diagnosing connection has been finished.";

		if (error)
			edLog.AppendColoredText(message + "\r\n");
		else
			edLog.AppendInfo(message + "\r\n");

		edLog.ClearAndGoToEnd();
	}

	public override void CancelForm()
	{
		closing = true;
		base.CancelForm();
	}

	protected override void LayoutButtons()
	{
		
		bOk.Left = paButtons.Width - bOk.Width - 15;
		bEnquiryAboutProblem.Left = bOk.Left - bEnquiryAboutProblem.Width - 6;
	}

	private void TestConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Every close is refused until CancelForm has set closing to true.
		e.Cancel = !closing;
	}

	public IColumnView GetButtons()
	{
		return mExcForm;
	}

	#region Nested classes
	/// <summary>
	/// Matches SetButtonState's signature so it can be passed to Invoke.
	/// </summary>
	internal delegate void WriteLogHandler(string message, bool error);
	#endregion
}
