/// <summary>
/// On each model change, passes the batch's collection names to the view; nothing else is bound.
/// </summary>
internal class DetailPresenter2 : BasePresenter<ICollectionBatch, IDeleteTableForm_1>, IPairSource<ICollectionBatch, IDeleteTableForm_1>, IDetailPresenter2 {
	public DetailPresenter2( ICollectionBatch model,  IDeleteTableForm_1 view) : base(model, view) {
	}

	protected override void OnModelChanged() {
		this.Second.SetCollectionNames(this.First.CollectionNames());
	}
}
