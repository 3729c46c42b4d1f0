using System;
using System.Collections.Generic;
using System.Threading.Tasks;

internal class DocumentBatch : IDocumentLoader
{
	internal DocumentBatch(List<MongoDB.Bson.BsonDocument> serviceResultList)
	{
		this.documents = serviceResultList;
	}

	public IEnumerable<MongoDB.Bson.BsonDocument> GetDocuments()
	{
		return this.documents;
	}

	public async Task<IEnumerable<string>> GetNamesAsync()
	{
		return await BsonConverter.GetFieldPathsAsync(this.documents, 1000);
	}

	public void SetNames(IEnumerable<string> value)
	{
	}

	private readonly List<MongoDB.Bson.BsonDocument> documents;
}
