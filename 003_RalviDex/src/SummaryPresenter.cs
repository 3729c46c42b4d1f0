/// <summary>
/// Whenever the summary model changes, its filter items are handed to the view's ApplyFilters.
/// </summary>
internal class SummaryPresenter : BasePresenter<ISummaryModel, IFilterable>, IPairSource<ISummaryModel, IFilterable>, IDocumentSelection {
	public SummaryPresenter( ISummaryModel model,  IFilterable view) : base(model, view) {
	}

	protected override void OnModelChanged() {
		this.Second.ApplyFilters(this.First.FilterItems());
	}
}
