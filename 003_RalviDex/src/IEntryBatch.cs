using System.Collections.Generic;

internal interface IEntryBatch : IAccessible
{
    /// <summary>
    /// Collection names arrive as one sequence per call.
    /// </summary>
    void SetCollectionNames(IEnumerable<string> collectionNames);
}
