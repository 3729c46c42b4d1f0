/// <summary>
/// Copies the subject's items into the provider's list whenever the base class asks for a view
/// refresh.
/// </summary>
class ValueBinding : PresenterBase<ISourceList, ITargetList>, IProvider<ISourceList, ITargetList>, IStoreListPresenter
{
    //Constructors

    public ValueBinding(ISourceList subject, ITargetList provider)
        : base(subject, provider)
    {
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().SetItems(this.Subject().Items());
    }
}
