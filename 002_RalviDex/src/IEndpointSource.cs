/*
 * Extends IPageActions with handling an IUserStore, an open check, and a getter and setter for the
 * endpoint string.
 */
using MongoDB.Bson;

internal interface IEndpointSource : IPageActions
{
    void Handle(IUserStore store);
    bool IsOpen();
    string GetEndpoint();
    void SetEndpoint(string endpoint);
}
