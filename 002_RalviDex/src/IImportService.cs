using System.Collections.Generic;

/// <summary>
/// LoadNodes takes a path and a ConnectionSettings4 sequence and returns nothing.
/// </summary>
internal interface IImportService
{
    void LoadNodes(string path, IEnumerable<ConnectionSettings4> settings);
}
