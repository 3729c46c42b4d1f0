/// <summary>
/// Binds a model's headline and subtitle views and a set of text and flag values to matching view
/// editors. On each model change, the view's hub text is set from the hub's current value and the
/// dirty flag is updated.
/// </summary>
internal class IndexFormPresenter : BasePresenter<IItemManager, IIndexFormView>, IPairSource<IItemManager, IIndexFormView>, IEventSource2
{
	public IndexFormPresenter(IItemManager model, IIndexFormView view) : base(model, view)
	{
		ControlBinder.BindView(First.Headline(), Second.HeadlineView());
		ControlBinder.BindView(First.Subtitle(), Second.SubtitleView());
		ModelBinder.BindText(First.Body(), Second.BodyEdit());
		ModelBinder.BindFlag(First.Accent(), Second.AccentCheck());
		ModelBinder.BindFlag(First.Highlight(), Second.HighlightCheck());
		ModelBinder.BindFlag(First.Emphasis(), Second.EmphasisCheck());
		ModelBinder.BindText(First.Outline(), Second.OutlineEdit());
		ModelBinder.BindFlag(First.Contrast(), Second.ContrastCheck());
		ModelBinder.BindText(First.Corner(), Second.CornerEdit());
		ModelBinder.BindText(First.Border2(), Second.BorderEdit());
		ModelBinder.BindText(First.Edge(), Second.EdgeEdit());
		ModelBinder.BindText(First.Rim(), Second.RimEdit());
		ModelBinder.BindText(First.Crown(), Second.CrownEdit());
		ModelBinder.BindText(First.Base(), Second.BaseEdit());
		ModelBinder.BindText(First.Core(), Second.CoreEdit());
		ModelBinder.BindText(First.Hub(), Second.HubEdit());
	}

	protected override void OnModelChanged()
	{
		// Hub is bound to HubEdit in the constructor, and its current value is also pushed here as
		// text on every model change.
		Second.SetHubText(First.Hub().CurrentValue());
		Second.SetDirty(First.IsDirty());
	}
}
