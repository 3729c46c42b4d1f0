/// <summary>
/// A public request pipeline attached to an IMongoStore, with a label, a brush value and a size
/// value.
/// </summary>
public interface IWidget2 : IRequestPipeline
{
    void Attach(IMongoStore store);

    string Label { get; }

    StringValue Brush { get; }

    BooleanValue Size { get; }
}
