/// <summary>
/// Presenter that binds a database browser view's controls to values on its host model and forwards
/// three view events to that model. The constructor sets up eight control-to-value bindings.
/// OnInitialize subscribes the save, revert and role-change handlers, and DetachHandlers removes
/// them again.
/// </summary>
internal sealed class SettingsBinding2 : ViewPresenterBase<IDatabaseBrowser, IViewHost>, ISettingsPage, IPresenterBinding<IDatabaseBrowser, IViewHost>, IBindingSource<IDatabaseBrowser, IViewHost>
{
    public SettingsBinding2(IDatabaseBrowser view, IViewHost host, ViewContext context) : base(view, host, context)
    {
        BindingExtensions22.BindOptions(view.GetTabs(), GetSecond().GetUserName());
        BindingExtensions22.BindOptions(view.GetPages(), GetSecond().GetPassword());
        BindingExtensions3.BindEditor(view.GetFilter(), GetSecond().GetDatabase());
        BindingExtensions3.BindEditor(view.GetLabel2(), GetSecond().GetMechanism());
        BindingExtensions3.BindEditor(view.GetFirstPageOption(), GetSecond().GetSelectedRows());
        BindingExtensions3.BindEditor(view.GetFooterText(), GetSecond().GetEditedRows());
        BindingExtensions3.BindEditor(view.GetBodyText(), GetSecond().GetDeletedRows());
        BindingExtensions3.BindEditor(view.GetSkipCount(), GetSecond().GetPageSize());
    }

    protected override void OnInitialize()
    {
        GetFirst().AddItemHandler(new ItemEventHandler(OnSave));
        GetFirst().AddSelectionHandler(new DiscardHandler(OnRevert));
        GetFirst().AddCloseHandler(new TextFlagHandler(OnUserRoleChanged));
    }

    private void OnUserRoleChanged(string role, bool granted)
    {
        // Role name and granted flag are passed through unchanged.
        GetSecond().SetUserRole(role, granted);
    }

    protected override void DetachHandlers()
    {
        // New delegate instances still remove the earlier subscriptions, because delegates to the
        // same method on the same target compare equal.
        GetFirst().RemoveItemHandler(new ItemEventHandler(OnSave));
        GetFirst().RemoveSelectionHandler(new DiscardHandler(OnRevert));
        GetFirst().RemoveCloseHandler(new TextFlagHandler(OnUserRoleChanged));
    }

    private void OnSave()
    {
        GetSecond().Save();
    }

    private void OnRevert()
    {
        GetSecond().Revert();
    }
}
