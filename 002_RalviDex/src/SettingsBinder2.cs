/*
 * Connects a reader object (GetFirst) to an editor object (GetSecond). The constructor subscribes
 * to the reader's save notice, binds four record sets to the editor's buttons and five reader
 * values to editor bindings, and routes the editor's change, roles lookup and filter callbacks
 * back to the reader. Refresh copies the reader's lists and selected roles into the editor on
 * initialize and after each save, and DetachHandlers undoes the four subscriptions.
 */
using System.Collections.Generic;

internal sealed class SettingsBinder2 : ViewPresenterBase<ISchemaReader, IRoleEditor3>, CommandSource, IPresenterBinding<ISchemaReader, IRoleEditor3>, IBindingSource<ISchemaReader, IRoleEditor3>
{
    public SettingsBinder2(ISchemaReader reader, IRoleEditor3 editor, ViewContext context) : base(reader, editor, context)
    {
        GetFirst().AddConfigEntry(new SaveHandler(OnSaved));

        BindingExtensions22.BindOptions(GetFirst().GetPrimaryRecords(), GetSecond().AddButton());
        BindingExtensions22.BindOptions(GetFirst().GetSecondaryRecords(), GetSecond().RemoveButton());
        BindingExtensions22.BindOptions(GetFirst().GetTertiaryRecords(), GetSecond().SaveButton());
        BindingExtensions22.BindOptions(GetFirst().GetQuaternaryRecords(), GetSecond().CancelButton());

        BindingExtensions3.BindEditor(GetFirst().GetLeadingRows(), GetSecond().NameBinding());
        BindingExtensions3.BindEditor(GetFirst().GetPasswordField(), GetSecond().DatabaseBinding());
        BindingExtensions3.BindEditor(GetFirst().GetMiddleRows(), GetSecond().FilterBinding());
        BindingExtensions3.BindEditor(GetFirst().GetSpanRows(), GetSecond().RolesPage());
        BindingExtensions3.BindEditor(GetFirst().GetOffsetRows(), GetSecond().PrivilegesPage());

        GetSecond().AddChangedHandler(new ChangedHandler(OnRolesChanged));
        GetSecond().AddRolesLookupHandler(new RolesLookupHandler(TryGetRoles));
        GetSecond().AddFilterHandler(new PageFilterPredicate(HasSchema));
    }

    /// <summary>
    /// Both callbacks defer entirely to the reader, so the editor's role lookups and page filtering
    /// reflect the reader's current data.
    /// </summary>
    private bool TryGetRoles(string name, out IReadOnlyList<string> roles)
    {
        return GetFirst().TryGetNames(name, out roles);
    }

    private bool HasSchema(string name)
    {
        return GetFirst().HasSchema(name);
    }

    private void OnSaved()
    {
        Refresh();
    }

    /// <summary>
    /// The editor's selected roles replace the reader's role names each time the editor reports a
    /// change.
    /// </summary>
    private void OnRolesChanged()
    {
        GetFirst().SetRoleNames(GetSecond().SelectedRoles());
    }

    protected override void OnInitialize()
    {
        Refresh();
    }

    /// <summary>
    /// New delegate instances still remove the ones added in the constructor, since delegates for
    /// the same method and target compare equal.
    /// </summary>
    protected override void DetachHandlers()
    {
        GetFirst().RemoveConfigEntry(new SaveHandler(OnSaved));
        GetSecond().RemoveChangedHandler(new ChangedHandler(OnRolesChanged));
        GetSecond().RemoveRolesLookupHandler(new RolesLookupHandler(TryGetRoles));
        GetSecond().RemoveFilterHandler(new PageFilterPredicate(HasSchema));
    }

    /// <summary>
    /// Copies data from the reader to the editor; the selected roles are set after the three lists.
    /// </summary>
    private void Refresh()
    {
        GetSecond().SetRoles(GetFirst().GetUserDatabaseNames());
        GetSecond().SetPrivileges(GetFirst().GetIndexNamesList());
        GetSecond().SetDatabaseRoles(GetFirst().GetDatabaseRoles());
        GetSecond().SetSelectedRoles(GetFirst().GetRoleNames());
    }
}
