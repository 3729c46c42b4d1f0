/// <summary>
/// Passes nodes that are user editors to a delete sink and ignores every other node.
/// </summary>
internal sealed class ObjectEventRouter : IPageMapper
{
    private readonly IPageDeleteSink sink;

    public ObjectEventRouter(IPageDeleteSink sink)
    {
        if (sink == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415530));
        }

        this.sink = sink;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        // Other node types are ignored, so calling this on them has no effect.
        if (node is IUserEditor editor)
        {
            sink.Delete(editor);
        }
    }
}
