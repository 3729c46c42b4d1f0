/// <summary>
/// Wires a pipeline runner to a scheduler. Each Execute call binds the runner's settings, options,
/// stage and result handler to the scheduler's controls and writer. It registers the scheduler's
/// Initialize for the run event and a per-call callback object for stage status.
/// </summary>
internal class PipelineExecutor : IExecutor
{
	private readonly IFunctionStore recordWriter;

	public PipelineExecutor(IFunctionStore recordWriter)
	{
		if (recordWriter == null)
		{
			throw new System.ArgumentNullException("dataViewerPresenter");
		}
		this.recordWriter = recordWriter;
	}

	public void Execute(IPipelineRunner runner, IScheduler scheduler)
	{
		// A new callbacks object per call ties each stage handler to the scheduler passed into
		// that call.
		PipelineExecutor.ExecutionCallbacks callbacks = new PipelineExecutor.ExecutionCallbacks();
		callbacks.scheduler = scheduler;
		ModelBinder.BindFlag(runner.GetSettings(), callbacks.scheduler.GetFirstCheckBinding());
		ModelBinder.BindFlag(runner.GetOptions(), callbacks.scheduler.GetSecondCheckBinding());
		ControlBinder.BindView(runner.GetStage(), callbacks.scheduler.GetTextEdit());
		this.recordWriter.Bind(runner.GetResultHandler(), callbacks.scheduler.GetWriter());
		runner.AddRunHandler(new StartingHandler(callbacks.scheduler.Initialize));
		runner.AddStageHandler(new StatusHandler(callbacks.OnPageSelected));
	}

	private sealed class ExecutionCallbacks
	{
		public IScheduler scheduler;

		/// <summary>
		/// A finished stage starts the scheduler and skips the status update; any other stage shows
		/// its status text.
		/// </summary>
		internal void OnPageSelected(string status, bool finished)
		{
			if (finished)
			{
				this.scheduler.Run();
				return;
			}
			this.scheduler.SetStatus(status);
		}
	}
}
