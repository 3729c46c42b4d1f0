/// <summary>
/// IDataNode contract opened with an IDocumentEntry and a collection name. It exposes run and stop
/// commands, limit and mode settings, results, a status string and three handler pairs.
/// </summary>
internal interface IFilterEditor : IDataNode
{
    bool Open(IDocumentEntry entry, string collectionName);
    IEditorState StopCommand();
    IEditorState RunCommand();
    ObservableValues SelectedCollectionName();
    IntegerValue LimitValue();
    /// <summary>
    /// The four mode flags are separate BoolSettings; nothing in this contract keeps them mutually
    /// exclusive.
    /// </summary>
    BoolSetting IsAggregateMode();
    BoolSetting IsTextMode();
    BoolSetting IsJsonMode();
    BoolSetting IsBinaryMode();
    BoolSetting IsInteractive();
    ItemCollection32 Results();
    string StatusMessage();
    void AddStarted(SignalHandler handler);
    void RemoveStarted(SignalHandler handler);
    void AddFinished(CompletedHandler handler);
    void RemoveFinished(CompletedHandler handler);
    void AddProgressChanged(IntHandler2 handler);
    void RemoveProgressChanged(IntHandler2 handler);
}
