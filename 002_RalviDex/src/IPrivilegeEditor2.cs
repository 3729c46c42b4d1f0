/*
 * A page that reads and writes a RoleEditorPrivilege for a document entry, reports IsModified, and
 * lists database and collection names. It takes role names through SetRoleNames. Privilege changes
 * register through a ChangeHandler add/remove pair.
 */
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IPrivilegeEditor2 : IPageActions {
    RoleEditorPrivilege GetPrivilege( IDocumentEntry documentTab );
    /// <summary>
    /// Returns a RoleEditorPrivilege rather than void, so callers get a result back from the write.
    /// </summary>
    RoleEditorPrivilege SetPrivilege( IDocumentEntry documentTab, RoleEditorPrivilege rights );

    bool IsModified();
    IEnumerable<string> GetDatabaseNames();
    IEnumerable<string> GetDatabaseNamesList();
    IEnumerable<string> GetCollectionNamesList();

    void SetRoleNames( IEnumerable<string> actions );

    TextObservable GetName();
    ObservableValues GetRoleLabel();
    BoolSetting GetDatabaseOption();
    BoolSetting GetWriteLabel();
    BoolSetting GetAdminLabel();
    void AddPrivilegeHandler( ChangeHandler handler );
    void RemovePrivilegeHandler( ChangeHandler handler );
}
