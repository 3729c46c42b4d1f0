using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Model of the test-connection dialog (IFormControl, shown by FilterBinding over
/// TestConnectionForm). Attach starts the diagnosis on a worker thread and then shows the dialog;
/// progress lines go to the Click handlers (the form marshals them), and the closing line goes to
/// the Focus handlers on the thread that called Attach. The report command is enabled only after
/// a failure and logs that failure.
/// </summary>
internal class TestConnectionPresenter : CommandBase, IFormControl
{
	private readonly IErrorLogger errorLogger;

	private readonly IToggleControl reportCommand;

	private ClickHandler2 clicked;

	private FocusHandler focused;

	private Exception failure;

	public TestConnectionPresenter(IErrorLogger errorLogger)
	{
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorLogger");
		}
		this.errorLogger = errorLogger;
		this.reportCommand = new ChangeNotifier(new ActionHandler(this.ReportFailure));
		this.reportCommand.SetChecked(false);
	}

	public void Attach(ServerProperties properties)
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		ConnectionSettings settings = new ConnectionSettings(properties.Settings);
		SynchronizationContext uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
		this.failure = null;
		this.reportCommand.SetChecked(false);
		Task.Factory.StartNew(() => this.Diagnose(settings, uiContext));
		this.Refresh2();
	}

	private void Diagnose(ConnectionSettings settings, SynchronizationContext uiContext)
	{
		ServerInstance session = new ServerInstance();
		session.AddProgressHandler(this.OnProgress);
		string result;
		bool failed;
		try
		{
			ConnectionStringApplier.Apply(settings, session);
			session.Connect();
			result = string.Format("Connection to MongoDB {0} established successfully.", session.GetServerVersion());
			failed = false;
		}
		catch (Exception ex)
		{
			this.failure = ex;
			result = ex.Message;
			failed = true;
		}
		finally
		{
			session.Disconnect();
			session.RemoveProgressHandler(this.OnProgress);
		}
		uiContext.Post(delegate
		{
			this.reportCommand.SetChecked(failed);
			this.focused?.Invoke(result, failed);
		}, null);
	}

	private void OnProgress(string message, bool isFinal)
	{
		this.clicked?.Invoke(message, false);
	}

	private void ReportFailure()
	{
		if (this.failure != null)
		{
			this.errorLogger.LogException(this.failure);
		}
	}

	/// <summary>
	/// The OK button closes the dialog.
	/// </summary>
	public override void Execute()
	{
		this.Refreshed();
	}

	public IToggleControl GetLayout()
	{
		return this.reportCommand;
	}

	public void AddClickHandler(ClickHandler2 handler)
	{
		this.clicked += handler;
	}

	public void RemoveClickHandler(ClickHandler2 handler)
	{
		this.clicked -= handler;
	}

	public void AddFocusHandler(FocusHandler handler)
	{
		this.focused += handler;
	}

	public void RemoveFocusHandler(FocusHandler handler)
	{
		this.focused -= handler;
	}
}
