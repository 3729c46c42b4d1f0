/// <summary>
/// Binds a model's surface to the view's notes and forwards the model's resizing and moved events,
/// each carrying text and a flag, to the view's filter and option actions.
/// </summary>
internal class ResultSinkPresenter : BasePresenter<IResizable, IOptionSet>, IPairSource<IResizable, IOptionSet>, IResultSink
{
	public ResultSinkPresenter(IResizable model, IOptionSet view) : base(model, view)
	{
		ControlBinder.BindView(First.Surface(), Second.Notes);
		First.AddResizing(new ResizingHandler(OnResizing));
		First.AddMoved(new MovedHandler(OnMoved));
	}

	protected override void OnModelChanged()
	{
	}

	private void OnResizing(string text, bool value)
	{
		Second.ApplyFilter(text, value);
	}

	private void OnMoved(string text, bool value)
	{
		Second.ToggleOption(text, value);
	}
}
