using System.Threading;

/// <summary>
/// ProcessItem takes a ScanState and a CancellationToken and returns an ItemInfo3 directly rather
/// than a Task.
/// </summary>
internal interface IQueryRunner
{
    ItemInfo3 ProcessItem(ScanState state, CancellationToken cancellationToken);
}
