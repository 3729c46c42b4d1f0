/// <summary>
/// Undo and redo contract with CanUndo and CanRedo checks, Reset, Clear, Save, a modified flag, a
/// description and a state. Its handler pairs include message and error handlers that share the
/// PageMessageHandler type.
/// </summary>
internal interface IUndoStack
{
    void Reset();
    void Undo();
    void Redo();
    bool CanUndo();
    void Clear();
    bool CanRedo();
    void Save();
    bool IsModified();
    string GetDescription();
    IUndoState State();
    void AddSessionHandler(SessionHandler handler);
    void RemoveSessionHandler(SessionHandler handler);
    void AddMessageHandler(PageMessageHandler handler);
    void RemoveMessageHandler(PageMessageHandler handler);
    void AddErrorHandler(PageMessageHandler handler);
    void RemoveErrorHandler(PageMessageHandler handler);
}
