using System.Collections.Generic;

/// <summary>
/// ISchemaProvider extension over named IPageReader items, created, added, renamed, removed,
/// selected and saved by name or reference, with changes applied singly or in batches.
/// </summary>
internal interface INodeView : ISchemaProvider
{
    void RaiseEvent(MenuNode node);
    void ApplyChanges(IEnumerable<Change> changes);
    void ApplyChange(Change change);
    bool HasChanges();
    void SelectItem(string name);
    void SaveItem(string name);
    void RequestRefresh();
    void SetName(string name);
    /// <summary>
    /// This RaiseEvent overload adds a leading INodeBase source; a call passing only a MenuNode
    /// binds to the other one.
    /// </summary>
    void RaiseEvent(INodeBase source, MenuNode node);
    IPageReader CreateItem(string name);
    void RenameItem(IPageReader item, string name);
    IPageReader AddItem(string name);
    void RemoveItem(IPageReader item);
    void AssignSource(INodeCollection source, string name);
    TrialStateBase Host();
    IEnumerable<INodeCollection> Sources();
    NamedItemCollection2<IPageReader> Items();
    void AddChangedHandler(EntryCallback handler);
    void RemoveChangedHandler(EntryCallback handler);
    void AddStateChangedHandler(CloseHandler handler);
    void RemoveStateChangedHandler(CloseHandler handler);
}
