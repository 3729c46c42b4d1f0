/// <summary>
/// Connects a model's step and detach events to a view. The constructor subscribes to both events
/// and binds the source and target controls. Each event is passed to the view unchanged.
/// CreateBindings copies the model's title into the view, and RebindViews removes both
/// subscriptions.
/// </summary>
internal class ColumnListPresenter : WindowPresenterBase2<IAttachable, IRemoveShardView>, ILoadablePresenter<IAttachable, IRemoveShardView>, IPairSource<IAttachable, IRemoveShardView>, IColumnList
{
	public ColumnListPresenter(IAttachable model, IRemoveShardView view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		First.AddTitled(new StepChangedHandler(OnStepChanged));
		First.AddDetached(new DetachedHandler(OnDetached));
		ControlBinder.BindView(First.Source(), Second.SourceView());
		ControlBinder.BindView(First.Target(), Second.TargetView());
	}

	private void OnDetached(string message, bool failed)
	{
		this.Second.ShowDetached(message, failed);
	}

	private void OnStepChanged(string step, string details, string status)
	{
		this.Second.ShowStep(step, details, status);
	}

	protected override void CreateBindings()
	{
		Second.SetTitle(First.Title());
	}

	protected override void RebindViews()
	{
		First.RemoveTitled(new StepChangedHandler(OnStepChanged));
		First.RemoveDetached(new DetachedHandler(OnDetached));
	}
}
