/*
 * Supplies BsonDocuments synchronously and their names asynchronously as a Task; the names can
 * also be set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

public interface IDocumentSource
{
	IEnumerable<BsonDocument> GetDocuments();

	Task<IEnumerable<string>> GetDocumentNamesAsync();

	void SetDocumentNames(IEnumerable<string> names);
}
