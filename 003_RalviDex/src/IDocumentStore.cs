/// <summary>
/// An item backed by a MongoDB collection of BSON documents that also exposes the database name and
/// connection options.
/// </summary>
public interface IDocumentStore : IItem, IBindable2 {
    MongoDB.Driver.MongoCollection<MongoDB.Bson.BsonDocument> Collection();
    string DatabaseName {
        get;
    }

    ViewProperties ConnectionOptions {
        get;
    }
}
