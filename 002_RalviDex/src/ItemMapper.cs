/// <summary>
/// Copies a SourceModel's state onto an IPaginator view in PushToView. The result and error
/// handlers are bound to the view's two button bindings, and the query and result text become the
/// title and detail. The column and row counts set the progress, and cancel is enabled only while
/// the model has errors.
/// </summary>
internal sealed class ItemMapper : BindingBase<SourceModel, IPaginator>, IMapDefinition, IHandlePair<SourceModel, IPaginator>
{
	public ItemMapper(SourceModel model, IPaginator view)
		: base(model, view)
	{
	}

	protected override void PushToView()
	{
		BindingExtensions22.BindOptions(GetFirst().GetResultHandler(), GetSecond().PrimaryButtonBinding());
		BindingExtensions22.BindOptions(GetFirst().GetErrorHandler(), GetSecond().SecondaryButtonBinding());
		GetSecond().SetTitle(GetFirst().GetQueryText());
		GetSecond().SetDetail(GetFirst().GetResultText());
		GetSecond().SetProgress(GetFirst().GetColumnCount(), GetFirst().GetRowCount());
		GetSecond().SetCancelEnabled(GetFirst().HasErrors());
	}
}
