/// <summary>
/// A binding that, when pushed, copies the source's selected names into the sink's filters.
/// </summary>
internal sealed class ViewModelBinder : BindingBase<IColumnSource, IFilterSink2>, IViewModelBinding, IHandlePair<IColumnSource, IFilterSink2>
{
	public ViewModelBinder(IColumnSource source, IFilterSink2 sink) : base(source, sink)
	{
	}

	protected override void PushToView()
	{
		GetSecond().SetFilters(GetFirst().GetSelectedNames());
	}
}
