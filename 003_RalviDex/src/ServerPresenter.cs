/// <summary>
/// Binds a repository model to a grid view. The constructor binds nineteen values through
/// ModelBinder, six as text, eleven as flags and two as integers, and gives the tertiary column the
/// model's indexes through imethod_15. CreateBindings then gives the primary, secondary and footer
/// columns and the header style their name, key, tag and label lists after the base runs. It adds
/// no event handlers, so teardown is left wholly to the base RebindViews.
/// </summary>
internal class ServerPresenter : DialogPresenterBase<IRepository, IGridRoot>, IPresenter<IRepository, IGridRoot>, ILoadablePresenter<IRepository, IGridRoot>, IPairSource<IRepository, IGridRoot>, IObjectPresenter {
	public ServerPresenter(IRepository repository, IGridRoot gridRoot, IBindingSource windowManagerPresenter) : base(repository, gridRoot, windowManagerPresenter) {
		ModelBinder.BindText(First.GetFilter(), Second.GetTertiaryColumn());
		// The index list is set here in the constructor, while the other columns get their lists
		// later in CreateBindings.
		Second.GetTertiaryColumn().imethod_15(First.GetIndexes());
		ModelBinder.BindText(First.GetWriter(), Second.GetPrimaryColumn());
		ModelBinder.BindText(First.GetReader(), Second.GetSecondaryColumn());
		ModelBinder.BindText(First.GetSort(), Second.GetFooterColumn());
		ModelBinder.BindFlag(First.GetLimit(), Second.GetLeftPanel());
		ModelBinder.BindFlag(First.GetSkip(), Second.GetRightPanel());
		ModelBinder.BindFlag(First.GetBatch(), Second.GetTopPanel());
		ModelBinder.BindFlag(First.GetTimeout2(), Second.GetBottomPanel());
		ModelBinder.BindFlag(First.GetRetry(), Second.GetFilterPanel());
		ModelBinder.BindFlag(First.GetPool(), Second.GetSortPanel());
		ModelBinder.BindFlag(First.GetCache(), Second.GetGroupPanel());
		ModelBinder.BindFlag(First.GetOptions(), Second.GetSummaryPanel());
		ModelBinder.BindText(First.GetSession(), Second.GetRowSource());
		ModelBinder.BindFlag(First.GetMode(), Second.GetCellStyle());
		ModelBinder.BindText(First.GetState(), Second.GetHeaderStyle());
		ModelBinder.BindInteger(First.GetHandlerOne(), Second.GetRowFormat());
		ModelBinder.BindInteger(First.GetHandlerTwo(), Second.GetColumnFormat());
		ModelBinder.BindFlag(First.GetFlag(), Second.GetSelectionBrush());
		ModelBinder.BindFlag(First.GetMarker(), Second.GetHoverBrush());
	}
	
	/// <summary>
	/// Base bindings run first, then each column receives its list.
	/// </summary>
	protected override void CreateBindings() {
		base.CreateBindings();
		Second.GetPrimaryColumn().imethod_15(First.GetNames());
		Second.GetSecondaryColumn().imethod_15(First.GetKeys());
		Second.GetFooterColumn().imethod_15(First.GetTags());
		Second.GetHeaderStyle().imethod_15(First.GetLabels());
	}
}
