/// <summary>
/// On each model change reported by the base, copies the item's owner, summary, location and
/// category into the view's subtitle, tooltip, title and hint.
/// </summary>
public class LayoutPresenter : BasePresenter<ITitledItem, ILabelSetter>, IPairSource<ITitledItem, ILabelSetter>, ILayoutPresenter
{
    public LayoutPresenter(ITitledItem model, ILabelSetter view)
        : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        Second.SetSubtitle(First.GetOwner());
        Second.SetTooltip(First.GetSummary());
        Second.SetTitle(First.GetLocation());
        Second.SetHint(First.GetCategory());
    }
}
