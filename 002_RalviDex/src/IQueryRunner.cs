using System.Threading;

internal interface IQueryRunner
{
    /// <summary>
    /// The cancellation token lets callers stop processing an item partway through.
    /// </summary>
    ItemInfo ProcessItem(ScanState state, CancellationToken cancellationToken);
}
