/// <summary>
/// Merges INodeBase, IPageValueSource and IIndexProvider, adding GetContext2, which returns a
/// SnapshotRecord.
/// </summary>
internal interface ISessionContext : INodeBase, IPageValueSource, IIndexProvider
{
    SnapshotRecord GetContext2();
}
