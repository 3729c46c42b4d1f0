internal sealed class ViewModelBinder : BindingBase<IColumnSource, IFilterSink>, IViewModelBinding, IHandlePair<IColumnSource, IFilterSink>
{
	public ViewModelBinder(IColumnSource source, IFilterSink sink) : base(source, sink)
	{
	}

	/// <summary>
	/// Copies the source's columns to the sink whenever the binding pushes to the view.
	/// </summary>
	protected override void PushToView()
	{
		GetSecond().SetColumns(GetFirst().GetColumns());
	}
}
