/// <summary>
/// Index editing session; IsBusy lets callers avoid starting a load while one is still running.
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
    /// <summary>
    /// Event accessors written as add_ and remove_ methods, so a subscriber must call remove_ to
    /// detach.
    /// </summary>
    void add_Refreshed(Completed handler);
    void remove_Refreshed(Completed handler);
    void add_Completed(ExpressionFlagHandler handler);
    void remove_Completed(ExpressionFlagHandler handler);
}
