/// <summary>
/// Single Subscribe method taking an IDocumentEntry, an includeAll flag and a path.
/// </summary>
internal interface IExportService
{
    void Subscribe(IDocumentEntry entry, bool includeAll, string path);
}
