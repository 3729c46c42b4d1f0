/// <summary>
/// Tab presenter that extends DatabasePresenterBase. The base constructor runs first, so all base
/// wiring is in place before this one subscribes six more model events. It also binds the query,
/// sort, grouping, projection and filter views and the fields, summary and aggregates values. Each
/// event passes its values to the matching view setter. RebindViews removes the base subscriptions
/// first, then these six.
/// </summary>
internal class TabViewPresenter : DatabasePresenterBase<ITabView, IQueryEditor>, IDatabasePresenter<ITabView, IQueryEditor>, ILoadablePresenter<ITabView, IQueryEditor>, IPairSource<ITabView, IQueryEditor>, IViewFactory
{
	public TabViewPresenter(ITabView model, IQueryEditor view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		First.AddColumnsChanged(new ColumnsChangedHandler(OnColumnsChanged));
		First.AddPageSizeChanged(new PageSizeChangedHandler(OnPageSizeChanged));
		First.AddReadOnlyChanged(new ReadOnlyChangedHandler(OnReadOnlyChanged));
		First.AddSortChanged(new SortChangedHandler(OnSortChanged));
		First.AddSortOptionsChanged(new SortOptionsChangedHandler(OnSortOptionsChanged));
		First.AddRangeChanged(new RangeChangedHandler(OnRangeChanged));
		ControlBinder.BindView(First.EditorSource(), Second.Query);
		ControlBinder.BindView(First.SortSource, Second.Sort);
		ControlBinder.BindView(First.GroupingSource, Second.Grouping);
		ControlBinder.BindView(First.ProjectionSource, Second.Projection);
		ControlBinder.BindView(First.FilterSource, Second.Filter);
		ModelBinder.BindFlag(First.FieldsFlag, Second.Fields);
		ModelBinder.BindText(First.SummaryText, Second.Summary);
		ModelBinder.BindFlag(First.AggregatesFlag, Second.Aggregates);
	}

	private void OnRangeChanged(int start, int end)
	{
		this.Second.SetRange(start, end);
	}

	private void OnColumnsChanged()
	{
		this.Second.SetColumns(First.GetColumns());
	}

	private void OnReadOnlyChanged(bool readOnly)
	{
		this.Second.SetReadOnly(readOnly);
	}

	protected override void RebindViews()
	{
		// Calls the base first so its nineteen handlers are removed and max depth is copied back
		// before this class removes its own.
		base.RebindViews();
		First.RemoveColumnsChanged(new ColumnsChangedHandler(OnColumnsChanged));
		First.RemovePageSizeChanged(new PageSizeChangedHandler(OnPageSizeChanged));
		First.RemoveReadOnlyChanged(new ReadOnlyChangedHandler(OnReadOnlyChanged));
		First.RemoveSortChanged(new SortChangedHandler(OnSortChanged));
		First.RemoveSortOptionsChanged(new SortOptionsChangedHandler(OnSortOptionsChanged));
		First.RemoveRangeChanged(new RangeChangedHandler(OnRangeChanged));
	}

	private void OnPageSizeChanged(int pageSize)
	{
		this.Second.SetPageSize(pageSize);
	}

	private void OnSortOptionsChanged(int column, string field, bool ascending, bool caseSensitive)
	{
		this.Second.SetSortOptions(column, field, ascending, caseSensitive);
	}

	private void OnSortChanged(string field, int column)
	{
		// The event gives field first and column second; the view setter takes column first.
		this.Second.SetSort(column, field);
	}
}
