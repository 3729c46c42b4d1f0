/// <summary>
/// On each UpdateView, passes the source group's collection names to the entry batch's
/// SetCollectionNames. The constructor adds nothing to the base.
/// </summary>
class ValueBinding : PresenterBase<ISourceGroup, IEntryBatch>, IProvider<ISourceGroup, IEntryBatch>, IStoreListPresenter
{
    //Constructors

    public ValueBinding(ISourceGroup subject, IEntryBatch provider)
        : base(subject, provider)
    {
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().SetCollectionNames(this.Subject().CollectionNames());
    }
}
