/// <summary>
/// A widget whose content is saved to, and loaded from, a string path.
/// </summary>
internal interface IDocumentSaver : IWidget
{
    void Save(string path);

    void Load(string path);
}
