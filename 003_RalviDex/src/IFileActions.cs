/// <summary>
/// The delete-shard window (DeleteShardForm): the shard name, each step's state, the log and the
/// start and close buttons.
/// </summary>
internal interface IFileActions : IWidget
{
    void SetShardName(string shardName);

    void SetStepState(string step, string state, string text);

    void AppendLog(string text, bool isError);

    IColumnView GetStartCommand();

    IColumnView GetCloseCommand();
}
