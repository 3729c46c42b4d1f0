/// <summary>
/// Connects a query tab model (First) with a role editor view (Second). The delegate registered
/// through imethod_30 and the view's RoleChanged and RoleRemoved events are hooked in the
/// constructor and unhooked in RebindViews, and seven model members are bound to view members.
/// UpdateView, run from CreateBindings and on every model change notification, pushes the roles and
/// both field lists from the model into the view, while a RoleChanged event writes the view's roles
/// back to the model.
/// </summary>
internal class ItemListPresenter : WindowPresenterBase<IQueryTab, IRoleEditor>, ILoadablePresenter<IQueryTab, IRoleEditor>, IPairSource<IQueryTab, IRoleEditor>, IQueryTabFactory
{
    public ItemListPresenter(IQueryTab queryTab, IRoleEditor roleEditor, IBindingSource bindingSource) : base(queryTab, roleEditor, bindingSource)
    {
        base.get_First().imethod_30(new Delegate70(this.OnItemsChanged));
        ControlBinder.BindView(base.get_First().imethod_17(), base.get_Second().get_Id());
        ControlBinder.BindView(base.get_First().imethod_18(), base.get_Second().get_Owner());
        ControlBinder.BindView(base.get_First().imethod_19(), base.get_Second().get_Parent());
        ModelBinder.BindText(base.get_First().imethod_20(), base.get_Second().get_Title());
        ModelBinder.BindText(base.get_First().imethod_21(), base.get_Second().get_Caption());
        ModelBinder.BindText(base.get_First().imethod_22(), base.get_Second().get_Subtitle());
        ModelBinder.BindText(base.get_First().imethod_23(), base.get_Second().get_Status());
        base.get_Second().add_RoleChanged(new RoleChangedHandler(this.OnRoleChanged));
        base.get_Second().add_RoleRemoved(new RoleRemovedHandler(this.OnRoleRemoved));
    }

    /// <summary>
    /// The view supplies a role name and gets back, through the out parameter, the string array
    /// imethod_16 returns for it.
    /// </summary>
    private void OnRoleRemoved(string name, out string[] result)
    {
        result = base.get_First().imethod_16(name);
    }

    private void OnItemsChanged()
    {
        this.UpdateView();
    }

    private void OnRoleChanged()
    {
        base.get_First().imethod_25(base.get_Second().get_Roles());
    }

    protected override void CreateBindings()
    {
        this.UpdateView();
    }

    protected override void RebindViews()
    {
        base.get_First().imethod_31(new Delegate70(this.OnItemsChanged));
        base.get_Second().remove_RoleChanged(new RoleChangedHandler(this.OnRoleChanged));
        base.get_Second().remove_RoleRemoved(new RoleRemovedHandler(this.OnRoleRemoved));
    }

    private void UpdateView()
    {
        base.get_Second().set_Roles(base.get_First().imethod_24());
        base.get_Second().AddFields(base.get_First().imethod_26());
        base.get_Second().RemoveField(base.get_First().imethod_27());
    }
}
