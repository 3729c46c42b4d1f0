/// <summary>
/// Two Subscribe overloads: one taking an IUserStore and a flag, and one taking an IDocumentEntry,
/// a flag and a path.
/// </summary>
internal interface IRowCopier
{
    void Subscribe(IUserStore store, bool includeAll);
    void Subscribe(IDocumentEntry entry, bool includeAll, string path);
}
