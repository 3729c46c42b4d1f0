using System;

/// <summary>
/// Joins a background job to its progress window: the job's start shows the window, its messages,
/// failure, cancelling and completion are shown there, and the window's button flushes the job.
/// When the job asks to close, the window is released and closed.
/// </summary>
internal class ProgressReporter : ISessionProvider
{
	private readonly IWindowHost job;

	private readonly IOperationStatus view;

	public ProgressReporter(IWindowHost job, IOperationStatus view)
	{
		if (job == null)
		{
			throw new ArgumentNullException("job");
		}
		if (view == null)
		{
			throw new ArgumentNullException("view");
		}
		this.job = job;
		this.view = view;
		this.job.AddOpened(this.OnStarted);
		this.job.AddClosing(this.OnCancelling);
		this.job.AddResized(this.OnFinished);
		this.job.AddMoved(this.OnMessage);
		this.job.AddDropped(this.OnFailed);
		this.job.AddActivated(this.OnCloseRequested);
		this.view.AddFinished(this.OnButtonClicked);
	}

	public IWindowHost Session()
	{
		return this.job;
	}

	/// <summary>
	/// Shows the window modally; the button reads Cancel while the job may be cancelled.
	/// </summary>
	private void OnStarted()
	{
		this.view.Confirm(this.job.IsEnabled());
	}

	private void OnCancelling()
	{
		this.view.Complete();
	}

	private void OnFinished()
	{
		this.view.Close3();
	}

	private void OnMessage(string message, bool isError)
	{
		this.view.Notify(message, isError);
	}

	private void OnFailed(Exception exception)
	{
		this.view.Fail(exception);
	}

	private void OnButtonClicked()
	{
		this.job.Flush();
	}

	/// <summary>
	/// Every handler is removed before the window closes, so the pair is used for one run only.
	/// </summary>
	private void OnCloseRequested()
	{
		this.view.RemoveFinished(this.OnButtonClicked);
		this.job.RemoveOpened(this.OnStarted);
		this.job.RemoveClosing(this.OnCancelling);
		this.job.RemoveResized(this.OnFinished);
		this.job.RemoveMoved(this.OnMessage);
		this.job.RemoveDropped(this.OnFailed);
		this.job.RemoveActivated(this.OnCloseRequested);
		this.view.Accept();
	}
}
