/// <summary>
/// Registered against an IMongoStore, it holds a Key, a settable Value and a dirty flag.
/// </summary>
internal interface IInitializableCommand : IRequestPipeline
{
    void Register(IMongoStore store);

    bool IsDirty();

    string Key { get; }

    string Value { get; set; }
}
