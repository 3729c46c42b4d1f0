/// <summary>
/// Connects a privilege editor to a workspace view. The constructor binds five editor members to
/// the view's three buttons and two lists through BindingExtensions3. PushToView loads database
/// names as items, collection names as the selection and both lists as the range. It then
/// subscribes RefreshRange to editor privilege changes, and subscribes ApplyRoleNames to the view
/// so the view's names are copied back into the editor's role names. OnBeforeResync removes both
/// subscriptions; delegate equality lets fresh delegates do this, so a later push does not double
/// them.
/// </summary>
internal sealed class PropertyBinding : BindingBase<IPrivilegeEditor2, IWorkspaceView>, IPropertyBinding, IHandlePair<IPrivilegeEditor2, IWorkspaceView> {
    public PropertyBinding(IPrivilegeEditor2 editor, IWorkspaceView view) : base(editor, view) {
        BindingExtensions3.BindEditor(editor.GetDatabaseOption(), GetSecond().GetPrimaryButton());
        BindingExtensions3.BindEditor(editor.GetWriteLabel(), GetSecond().GetSecondaryButton());
        BindingExtensions3.BindEditor(editor.GetAdminLabel(), GetSecond().GetTertiaryButton());
        BindingExtensions3.BindEditor(editor.GetName(), GetSecond().GetPrimaryList());
        BindingExtensions3.BindEditor(editor.GetRoleLabel(), GetSecond().GetSecondaryList());
    }

    protected override void PushToView() {
        GetSecond().SetItems(GetFirst().GetDatabaseNames());
        GetSecond().SetSelectedItems(GetFirst().GetCollectionNamesList());
        GetSecond().SetRange(GetFirst().GetDatabaseNamesList(), GetFirst().GetCollectionNamesList());
        GetFirst().AddPrivilegeHandler(new ChangeHandler(RefreshRange));
        GetSecond().AddSubscriber(new DoneCallback(ApplyRoleNames));
    }

    protected override void OnBeforeResync() {
        base.OnBeforeResync();
        GetFirst().RemovePrivilegeHandler(new ChangeHandler(RefreshRange));
        GetSecond().RemoveSubscriber(new DoneCallback(ApplyRoleNames));
    }

    private void RefreshRange() {
        GetSecond().SetRange(GetFirst().GetDatabaseNamesList(), GetFirst().GetCollectionNamesList());
    }

    private void ApplyRoleNames() {
        GetFirst().SetRoleNames(GetSecond().GetNames());
    }
}
