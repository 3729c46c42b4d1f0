/// <summary>
/// Binds an IAliasProvider to an IValueSource. PushToView copies each provider value onto the
/// target: the alias goes to the caption, and each value is set through SetName on one sub-object
/// of the target. Values only flow from provider to target.
/// </summary>
internal sealed class BoundViewModel : BindingBase<IAliasProvider, IValueSource>, IBindable7, IHandlePair<IAliasProvider, IValueSource>
{
    public BoundViewModel(IAliasProvider source, IValueSource target) : base(source, target)
    {
    }

    protected override void PushToView()
    {
        GetSecond().SetCaption(GetFirst().GetAlias());
        // The alias is written twice: to the caption above and to the title source here.
        GetSecond().GetTitleSource().SetName(GetFirst().GetAlias());
        GetSecond().GetFilterOrder().SetName(GetFirst().GetLabel());
        GetSecond().GetSecondLinkSource().SetName(GetFirst().GetTarget());
        GetSecond().GetRankOrder().SetName(GetFirst().GetSourceName());
        GetSecond().GetFirstValueSource().SetName(GetFirst().GetSchema());
        GetSecond().GetStepOrder().SetName(GetFirst().GetOwner());
        GetSecond().GetFourthValueSource().SetName(GetFirst().GetNotes());
        GetSecond().GetLevelOrder().SetName(GetFirst().GetScope());
    }
}
