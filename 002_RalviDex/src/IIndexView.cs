/// <summary>
/// Declares C# events rather than add and remove methods: Refreshed has the Completed delegate
/// type, and the event named Completed has type ExpressionFlagHandler.
/// </summary>
internal interface IIndexView
{
    void SetSource(IUserEditor source);
    void Cancel();
    BoolSetting PrimaryFlag();
    BoolSetting SecondaryFlag();
    StateNotifier LoadCommand();
    IDocumentBatch2 ResultSink();
    bool IsBusy();
    event Completed Refreshed;
    event ExpressionFlagHandler Completed;
}
