/// <summary>
/// On each update, sets the view's name, visibility and enabled state from Message, IsValid and
/// IsReadOnly, then binds four text values to the header, footer, body and sidebar and the primary
/// command to OK; nothing is bound in the constructor.
/// </summary>
internal class SummaryBinder : PresenterBase<IFieldValidator, IServerLoginView>, IProvider<IFieldValidator, IServerLoginView>, ICredentialsPresenter
{
    public SummaryBinder(IFieldValidator subject, IServerLoginView provider) : base(subject, provider)
    {
    }

    protected override void UpdateView()
    {
        Provider().SetName(Subject().Message);
        Provider().SetVisible(Subject().IsValid);
        Provider().SetEnabled(Subject().IsReadOnly);
        BindingExtensions2.BindTextEditor(Subject().Foreground, Provider().Header);
        BindingExtensions2.BindTextEditor(Subject().Background, Provider().Footer);
        BindingExtensions2.BindTextEditor(Subject().Border, Provider().Body);
        BindingExtensions2.BindTextEditor(Subject().Highlight, Provider().Sidebar);
        BindingExtensions.BindTo(Subject().PrimaryCommand(), Provider().GetOkBinding());
    }
}
