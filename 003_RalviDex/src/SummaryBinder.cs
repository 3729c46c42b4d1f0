/// <summary>
/// Shows the plugin summary and binds the login fields. The bindings run inside UpdateView, so each
/// refresh binds them again.
/// </summary>
internal class SummaryBinder : PresenterBase<ISummaryModel, IServerLoginView>, IProvider<ISummaryModel, IServerLoginView>, ICredentialsPresenter
{
    public SummaryBinder(ISummaryModel subject, IServerLoginView provider) : base(subject, provider)
    {
    }

    protected override void UpdateView()
    {
        Provider().SetTitle(Subject().Title);
        Provider().SetVersion(Subject().Version);
        Provider().SetDescription(Subject().Description);
        BindingExtensions2.BindTextEditor(Subject().HostName, Provider().HostEditor);
        BindingExtensions2.BindTextEditor(Subject().UserName, Provider().UserEditor);
        BindingExtensions2.BindTextEditor(Subject().Password, Provider().PasswordEditor);
        BindingExtensions2.BindTextEditor(Subject().DatabaseName, Provider().DatabaseEditor);
        BindingExtensions.BindTo(Subject().ConnectCommand, Provider().AcceptButton);
    }
}
