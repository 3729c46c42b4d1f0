/// <summary>
/// Binds a store model to a refreshable view in both directions. The constructor binds text, flag
/// and integer values to named view controls, passes category names to Filters, and subscribes to
/// two view events that change the model's tags. CreateBindings then fills the view's item lists
/// after the base runs, and RebindViews drops the view subscriptions after the base drops the model
/// handlers.
/// </summary>
internal class ReplicaSetPresenter : DialogPresenterBase<IEntityStoreEvents, IRefreshableView>, IPresenter<IEntityStoreEvents, IRefreshableView>, ILoadablePresenter<IEntityStoreEvents, IRefreshableView>, IPairSource<IEntityStoreEvents, IRefreshableView>, IListPresenter2 {
	public ReplicaSetPresenter(IEntityStoreEvents storeEvents, IRefreshableView refreshableView, IBindingSource windowManagerPresenter) : base(storeEvents, refreshableView, windowManagerPresenter) {
		ModelBinder.BindText(First.GetTagSet(), Second.Filters);
		Second.Filters.imethod_15(First.GetCategoryNames());
		ModelBinder.BindText(First.GetTagSetAlt(), Second.Markers);
		ModelBinder.BindFlag(First.GetTertiaryCategorySet(), Second.Columns);
		ModelBinder.BindFlag(First.GetSecondaryCategorySet(), Second.Rows);
		ModelBinder.BindFlag(First.GetCategorySet(), Second.Entries);
		ModelBinder.BindFlag(First.GetLabelSet(), Second.Labels);
		ModelBinder.BindText(First.GetLabelSetAlt(), Second.Badges);
		ModelBinder.BindFlag(First.GetNoteSet(), Second.Groups);
		ModelBinder.BindInteger(First.GetNoteSetAlt(), Second.Progress);
		// View events write back to the model: Refreshed removes a tag by name and Loaded renames
		// one.
		Second.Refreshed += new RefreshedHandler(OnRefreshed);
		Second.Loaded += new LoadedHandler(OnLoaded);
	}
	
	protected override void CreateBindings() {
		base.CreateBindings();
		Second.AddItems(First.GetTagNames());
		Second.RemoveItems(First.GetAliases());
		Second.Markers.imethod_15(First.GetLabelNames());
		Second.Badges.imethod_15(First.GetNoteNames());
	}
	
	protected override void RebindViews() {
		base.RebindViews();
		Second.Refreshed -= new RefreshedHandler(OnRefreshed);
		Second.Loaded -= new LoadedHandler(OnLoaded);
	}
	
	/// <summary>
	/// The name from the view goes to RenameTag unchanged.
	/// </summary>
	private void OnLoaded(string name) {
		First.RenameTag(name);
	}
	
	/// <summary>
	/// The name from the view goes to RemoveTag unchanged.
	/// </summary>
	private void OnRefreshed(string name) {
		First.RemoveTag(name);
	}
}
