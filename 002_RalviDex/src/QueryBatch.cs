/*
 * Holds two lists, names and BSON documents. The getters return the live lists, so callers fill
 * and read them directly.
 */
using MongoDB.Bson;
using System.Collections.Generic;

#nullable disable
internal sealed class QueryBatch : NamedItem4
{
  private readonly IList<string> names = new List<string>();
  private readonly IList<BsonDocument> documents = new List<BsonDocument>();

  public IList<string> GetNames()
  {
    return this.names;
  }

  public IList<BsonDocument> GetDocuments()
  {
    return this.documents;
  }
}
