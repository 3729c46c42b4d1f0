/// <summary>
/// Relays a model's run lifecycle to its view: a saving event begins a run, a saved event ends it,
/// and deleted and loaded events carry text into the view's output and message areas. The
/// constructor also ties three of those model events to the view's start, stop and log buttons.
/// Derived presenters extend CreateBindings and RebindViews and call the base versions.
/// </summary>
internal class DialogPresenterBase<T, U> : WindowPresenterBase2<T, U>, IPresenter<T, U>, ILoadablePresenter<T, U>, IPairSource<T, U> where T : class, IEntityEvents where U : class, ITimedOperation {
	public DialogPresenterBase(T first, U second, IBindingSource windowManagerPresenter) : base(first, second, windowManagerPresenter) {
		First.AddSavingHandler(new RefreshHandler(OnStarted));
		First.AddSavedHandler(new FinishedHandler(OnFinished));
		First.AddDeletedHandler(new OutputHandler(OnOutput));
		First.AddLoadedHandler(new LogHandler(OnLog));
		ControlBinder.BindView(First.GetSavingEvent(), Second.StartButton());
		ControlBinder.BindView(First.GetSavedEvent(), Second.StopButton());
		ControlBinder.BindView(First.GetDeletedEvent(), Second.LogButton());
	}
	
	protected override void CreateBindings() {
	}
	
	protected override void RebindViews() {
		// Each call builds a new delegate over the same method, so removal relies on delegate
		// equality rather than on the instance added in the constructor.
		First.RemoveSavingHandler(new RefreshHandler(OnStarted));
		First.RemoveSavedHandler(new FinishedHandler(OnFinished));
		First.RemoveDeletedHandler(new OutputHandler(OnOutput));
		First.RemoveLoadedHandler(new LogHandler(OnLog));
	}
	
	/// <summary>
	/// Loaded events reach AppendMessage, while Deleted events reach AppendOutput.
	/// </summary>
	private void OnLog(string text) {
		Second.AppendMessage(text);
	}
	
	private void OnOutput(string text) {
		Second.AppendOutput(text);
	}
	
	private void OnStarted() {
		Second.BeginRun();
	}
	
	/// <summary>
	/// The model's timeout goes to the view's ShowRunDuration before EndRun is called.
	/// </summary>
	private void OnFinished() {
		Second.ShowRunDuration(First.GetTimeout());
		Second.EndRun();
	}
}
