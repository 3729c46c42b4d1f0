/// <summary>
/// INodeBase extension adding GetSource, which returns a QueryState.
/// </summary>
internal interface IDatabaseAware : INodeBase
{
    QueryState GetSource();
}
