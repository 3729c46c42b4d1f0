/// <summary>
/// On each UpdateView, passes the tag collection's user names to the asset list's SetUserNames. The
/// constructor adds nothing to the base.
/// </summary>
class ValueBinding2 : PresenterBase<ITagCollection, IAssetList>, IProvider<ITagCollection, IAssetList>, IIndexListPresenter
{
    //Constructors

    public ValueBinding2(ITagCollection subject, IAssetList provider)
        : base(subject, provider)
    {
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().SetUserNames(this.Subject().UserNames());
    }
}
