/*
 * Adds Bind and GetBinding, a setter and getter pair for a TaggedItem, on top of INodeBase and
 * IPageEntryProvider.
 */
using MongoDB.Bson;

internal interface IBindable6 : INodeBase, IPageEntryProvider
{
    void Bind(TaggedItem item);
    TaggedItem GetBinding();
}
