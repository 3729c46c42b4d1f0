/// <summary>
/// Binds the sort keys, order and mode text once in the constructor; OnModelChanged is empty, so
/// model changes add no further view updates.
/// </summary>
class MarginPresenter : BasePresenter<ISortMetadata, IMarginView>, IItemEditor
{
    public MarginPresenter(ISortMetadata model, IMarginView view)
        : base(model, view)
    {
        ModelBinder.BindText(this.First.GetSortKeys(), this.Second.GetSortKeysEdit());
        ModelBinder.BindText(this.First.GetSortOrder(), this.Second.GetSortOrderEdit());
        ModelBinder.BindText(this.First.GetSortMode(), this.Second.GetSortModeEdit());
    }

    protected override void OnModelChanged()
    {
    }
}
