/// <summary>
/// Refreshes the info view from the property model on every model change. The name and the enabled
/// and visible states are copied, four text fields are bound, and the OK button binding is bound to
/// Handle again, as the base constructor also does.
/// </summary>
class InfoPresenter : BasePresenter<IPropertyView, IInfoView>, IConnectionFactory
{
    public InfoPresenter(IPropertyView model, IInfoView view) :
        base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        this.Second.SetName(this.First.GetName());
        this.Second.SetEnabledState(this.First.IsEnabled());
        this.Second.SetVisibleState(this.First.IsVisible());
        ModelBinder.BindText(this.First.Primary(), this.Second.GetPrimaryEdit());
        ModelBinder.BindText(this.First.Secondary(), this.Second.GetSecondaryEdit());
        ModelBinder.BindText(this.First.GetTooltip(), this.Second.GetTooltipEdit());
        ModelBinder.BindText(this.First.GetDetails(), this.Second.GetDetailsEdit());
        ControlBinder.BindView(this.First.Handle, this.Second.GetOkButtonBinding());
    }
}
