/// <summary>
/// Keeps a filter model and an icon view in step. Model changes are copied into the small, large
/// and default icon values and into the OK button's enabled state. An edit to the small icon writes
/// the filter name back and refreshes all four.
/// </summary>
internal class HeaderPresenter : BasePresenter<IFilterMetadata, IIconProvider>, IPairSource<IFilterMetadata, IIconProvider>, IHeaderPresenter {
	public HeaderPresenter( IFilterMetadata model,  IIconProvider view) : base(model, view) {
		this.Second.GetSmallIcon().ValueChanged += new ValueChangedHandler6<string>(this.OnSmallIconChanged);
	}

	protected override void OnModelChanged() {
		this.RefreshView();
	}

	private void ApplyFilterName() {
		this.First.SetFilterName(this.Second.GetSmallIcon().Value);
		this.RefreshView();
	}

	private void RefreshView() {
		this.Second.GetSmallIcon().Value = this.First.GetFilterName();
		this.Second.GetLargeIcon().Value = this.First.GetFilterValue();
		this.Second.GetDefaultIcon().Value = this.First.GetFilterKind();
		this.Second.GetOkButtonBinding().Enabled = this.First.IsFilterSet();
	}

	private void OnSmallIconChanged( IValueHolder<string> holder) {
		this.ApplyFilterName();
	}
}
