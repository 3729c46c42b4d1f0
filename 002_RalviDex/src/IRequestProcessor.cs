/// <summary>
/// Contract with one Process call taking a page document store and a cursor session.
/// </summary>
internal interface IRequestProcessor
{
    void Process(IPageDocumentStore store, ICursorSession session);
}
