/// <summary>
/// Saves and loads a document by file path.
/// </summary>
internal interface IDocumentSaver : ICommandProvider
{
    void Save(string path);

    void Load(string path);
}
