/// <summary>
/// Pairs an ObjectNode with an optional tag that is null by default; both are fixed at
/// construction, since the context setter is private and the tag is readonly.
/// </summary>
internal sealed class ItemContext
{
    private ObjectNode context;

    private readonly object tag;

    internal ItemContext(ObjectNode context, object tag = null)
    {
        this.tag = tag;
        this.SetContext(context);
    }

    internal ObjectNode GetContext()
    {
        return this.context;
    }

    private void SetContext(ObjectNode context)
    {
        this.context = context;
    }

    internal object GetTag()
    {
        return this.tag;
    }
}
