using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

/// <summary>
/// IDataNode contract loaded from an IDocumentEntry draft or an IGridNodeView. It exposes commands,
/// name, database, toggle and count values, the database-role and privilege lists, and Try methods
/// that edit those lists.
/// </summary>
internal interface IRoleEditorView : IDataNode
{
    void LoadDraft(IDocumentEntry entry);
    void Load(IGridNodeView view);
    IEditorState RefreshCommand();
    IEditorState SaveCommand();
    IEditorState RevertCommand();
    IEditorState CopyCommand();
    TextObservable NameText();
    TextObservable DatabaseText();
    BoolSetting EnabledToggle();
    IntegerValue CountValue();
    IReadOnlyList<RoleEditorDBRole> DatabaseRoles();
    IReadOnlyList<NamePair> Privileges();
    string[] GetRoleActions(string resource);
    /// <summary>
    /// Success comes back as bool and the roles as an out parameter, which C# forces the target to
    /// set even when it returns false.
    /// </summary>
    bool TryGetRoles(string database, out IReadOnlyList<string> roles);
    void RemoveRoles(string database);
    bool TryAddPrivilege(out string resource, out string action);
    bool TryRemovePrivilege(string resource, string action);
    /// <summary>
    /// Resource and action are passed by ref, so on return the caller's variables may hold replaced
    /// values.
    /// </summary>
    bool TryEditPrivilege(ref string resource, ref string action);
    string[] AvailableResources();
    string[] AvailableActions();
    string ProfileName();
    void AddSavedHandler(SavedEventHandler handler);
    void RemoveSavedHandler(SavedEventHandler handler);
    void AddRefreshHandler(ResetCallback handler);
    void RemoveRefreshHandler(ResetCallback handler);
}
