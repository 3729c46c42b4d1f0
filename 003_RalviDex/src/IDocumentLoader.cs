/// <summary>
/// Declares a synchronous GetDocuments enumeration of BSON documents, an asynchronous GetNamesAsync
/// that returns a Task of name strings, and SetNames to supply names back.
/// </summary>
internal interface IDocumentLoader
{
	System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument> GetDocuments();

	System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<string>> GetNamesAsync();

	void SetNames(System.Collections.Generic.IEnumerable<string> names);
}
