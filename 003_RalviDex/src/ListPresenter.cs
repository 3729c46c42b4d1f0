/// <summary>
/// Connects a role editor model to a list view. The constructor binds buttons and role fields once,
/// and wires the model's Loaded event plus four view handlers, which RebindViews removes again.
/// Role and privilege edits in the view are written to the model. The model answers the view's name
/// and alias lookups through out arrays. UpdateView copies roles, privileges, names, aliases and
/// title into the view on load and in CreateBindings.
/// </summary>
class ListPresenter : WindowPresenterBase2<IRoleEditor2, IListView>, IListScreen
{
    public ListPresenter(IRoleEditor2 model, IListView view, IBindingSource bindingSource) :
        base(model, view, bindingSource)
    {
        this.First.AddLoaded(this.OnLoaded);

        ControlBinder.BindView(this.First.GetPrimaryView(), this.Second.GetPrimaryButton());
        ControlBinder.BindView(this.First.GetSecondaryView(), this.Second.GetSecondaryButton());
        ControlBinder.BindView(this.First.GetToolbar(), this.Second.GetToolbarButton());
        ModelBinder.BindText(this.First.GetRoleTree(), this.Second.GetRoleTreeEdit());
        ModelBinder.BindText(this.First.GetRoleNodes(), this.Second.GetRoleNodesEdit());
        ModelBinder.BindFlag(this.First.GetPrivilegeTree(), this.Second.GetPrivilegeTreeCheck());
        ModelBinder.BindInteger(this.First.GetRoleGrid(), this.Second.GetRoleGridEdit());

        this.Second.AddDbRolesChangedHandler(this.OnDbRolesChanged);
        this.Second.AddPrivilegesChangedHandler(this.OnPrivilegesChanged);
        this.Second.AddFindNamesHandler(this.OnFindNames);
        this.Second.AddFindAliasesHandler(this.OnFindAliases);
    }

    /// <summary>
    /// The view supplies the search text and reads the answer from results; whatever FindAliases
    /// returns is passed through unchanged.
    /// </summary>
    private void OnFindAliases(string text, out string[] results)
    {
        results = this.First.FindAliases(text);
    }

    private void OnFindNames(string text, out string[] results)
    {
        results = this.First.FindNames(text);
    }

    private void OnLoaded()
    {
        this.UpdateView();
    }

    private void OnPrivilegesChanged()
    {
        this.First.SetPrivileges(this.Second.GetPrivileges());
    }

    private void OnDbRolesChanged()
    {
        this.First.SetDbRoles(this.Second.GetDbRoles());
    }

    protected override void CreateBindings()
    {
        this.UpdateView();
    }

    protected override void RebindViews()
    {
        this.First.RemoveLoaded(this.OnLoaded);

        this.Second.RemoveDbRolesChangedHandler(this.OnDbRolesChanged);
        this.Second.RemovePrivilegesChangedHandler(this.OnPrivilegesChanged);
        this.Second.RemoveFindNamesHandler(this.OnFindNames);
        this.Second.RemoveFindAliasesHandler(this.OnFindAliases);
    }

    private void UpdateView()
    {
        // This copy runs one way; changes made in the view come back only through the roles and
        // privileges handlers, not for names, aliases or title.
        this.Second.SetDbRoles(this.First.GetDbRoles());
        this.Second.SetPrivileges(this.First.GetPrivileges());
        this.Second.SetNames(this.First.GetNames());
        this.Second.SetAliases(this.First.GetAliases());
        this.Second.SetTitle(this.First.GetTitle());
    }
}
