/*
 * Contract that yields BSON documents synchronously, fetches string names asynchronously as a
 * Task, and accepts names through SetNames.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using System.Threading.Tasks;

internal interface IDocumentSource2
{
    IEnumerable<BsonDocument> GetDocuments();
    Task<IEnumerable<string>> GetNamesAsync();
    void SetNames(IEnumerable<string> names);
}
