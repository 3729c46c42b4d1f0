/// <summary>
/// IDataNode contract initialized from an ISessionContext, with start and stop commands, a
/// workspace name, and progress and status handler pairs.
/// </summary>
internal interface ISortEditor : IDataNode
{
    void Initialize(ISessionContext context);
    IEditorState StartCommand();
    IEditorState StopCommand();
    string WorkspaceName();
    void AddProgressUpdated(TripleCallback handler);
    void RemoveProgressUpdated(TripleCallback handler);
    void AddStatusChanged(NamedFlagHandler handler);
    void RemoveStatusChanged(NamedFlagHandler handler);
}
