/// <summary>
/// On each model change, binds the item's document to the submenu and its details to the icon, then
/// sets the caption from the display name.
/// </summary>
public class PropertiesPresenter : BasePresenter<IDescribedItem, IMenuNode>, IPairSource<IDescribedItem, IMenuNode>, IConnectionPage
{
    public PropertiesPresenter(IDescribedItem model, IMenuNode view)
        : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        ControlBinder.BindView(First.GetDocument(), Second.GetSubMenu());
        ModelBinder.BindText(First.GetDetails(), Second.GetIcon());
        Second.SetCaption(First.GetDisplayName());
    }
}
