using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

/// <summary>
/// IWidget contract. It takes role, privilege and database-role lists as IReadOnlyList inputs. It
/// exposes its buttons, text bindings, two page sets and the selected roles, plus changed,
/// roles-lookup and filter handler pairs.
/// </summary>
internal interface IRoleEditor3 : IWidget
{
    void SetRoles(IReadOnlyList<string> roles);
    void SetPrivileges(IReadOnlyList<string> privileges);
    void SetDatabaseRoles(IReadOnlyList<DatabaseRoles> roles);
    IColumnView AddButton();
    IColumnView RemoveButton();
    IColumnView SaveButton();
    IColumnView CancelButton();
    TextBinding NameBinding();
    TextBinding DatabaseBinding();
    TextBinding FilterBinding();
    IPageSet RolesPage();
    IPageSet PrivilegesPage();
    /// <summary>
    /// Reads and writes the selected roles as a pair of methods over IReadOnlyList&lt;string&gt;,
    /// the read with SelectedRoles and the write with SetSelectedRoles.
    /// </summary>
    IReadOnlyList<string> SelectedRoles();
    void SetSelectedRoles(IReadOnlyList<string> roles);
    void AddChangedHandler(ChangedHandler handler);
    void RemoveChangedHandler(ChangedHandler handler);
    void AddRolesLookupHandler(RolesLookupHandler handler);
    void RemoveRolesLookupHandler(RolesLookupHandler handler);
    void AddFilterHandler(PageFilterPredicate handler);
    void RemoveFilterHandler(PageFilterPredicate handler);
}
