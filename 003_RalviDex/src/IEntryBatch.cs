using System.Collections.Generic;

internal interface IEntryBatch : IAccessible
{
    /// <summary>
    /// Entries arrive as one sequence per call.
    /// </summary>
    void SetEntries(IEnumerable<string> entries);
}
