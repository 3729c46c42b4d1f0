/// <summary>
/// File actions contract: Export takes a format and an encoding, and Copy takes an overwrite flag.
/// </summary>
internal interface IFileActions : IWidget
{
    void Open(string path);

    void Export(string path, string format, string encoding);

    void Copy(string path, bool overwrite);

    IActivatable Preview { get; }

    IActivatable Thumbnails { get; }
}
