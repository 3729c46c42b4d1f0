using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Index creation that hands back the server's error reply instead of throwing it.
/// </summary>
internal static class IndexManagerExtensions
{
    /// <summary>
    /// Returns null when the index was created, otherwise the reply of the failed command (with
    /// its errmsg).
    /// </summary>
    internal static BsonDocument CreateOneEx(this IMongoIndexManager<BsonDocument> indexes, CreateIndexModel<BsonDocument> model, CreateOneIndexOptions options, CancellationToken cancellationToken)
    {
        try
        {
            indexes.CreateOne(model, options, cancellationToken);
            return null;
        }
        catch (MongoCommandException ex)
        {
            return ex.Result;
        }
    }
}
