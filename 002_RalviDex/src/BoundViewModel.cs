internal sealed class BoundViewModel : BindingBase<IAliasProvider, IValueSource>, IBindable7, IHandlePair<IAliasProvider, IValueSource>
{
    public BoundViewModel(IAliasProvider source, IValueSource target) : base(source, target)
    {
    }

    /// <summary>
    /// Pushes the source fields into the view's text controls. The alias fills both the caption and
    /// the alias field, and several getters feed controls with different names.
    /// </summary>
    protected override void PushToView()
    {
        GetSecond().SetCaption(GetFirst().GetAlias());
        GetSecond().GetTitleSource().SetText(GetFirst().GetAlias());
        GetSecond().GetFilterOrder().SetText(GetFirst().GetLabel());
        GetSecond().GetSecondLinkSource().SetText(GetFirst().GetTarget());
        GetSecond().GetRankOrder().SetText(GetFirst().GetSourceName());
        GetSecond().GetFirstValueSource().SetText(GetFirst().GetSchema());
        GetSecond().GetStepOrder().SetText(GetFirst().GetOwner());
        GetSecond().GetFourthValueSource().SetText(GetFirst().GetNotes());
        GetSecond().GetLevelOrder().SetText(GetFirst().GetScope());
    }
}
