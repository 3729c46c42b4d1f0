/// <summary>
/// On each UpdateView, passes the item set's names to the value list's ConfirmDrop. The constructor
/// adds nothing to the base.
/// </summary>
class FlagBinding : PresenterBase<IItemSet, IValueList>, IProvider<IItemSet, IValueList>, INodeListPresenter
{
    //Constructors

    public FlagBinding(IItemSet subject, IValueList provider)
        : base(subject, provider)
    {
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().ConfirmDrop(this.Subject().ItemNames());
    }
}
