/*
 * Writes one or many BSON documents with an overwrite switch, applies a document map from
 * WriteOptions, and sets a name together with a count.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public interface IDocumentWriter2
{
	void ApplyDocumentMap(WriteOptions options);

	void SetNameAndCount(string name, int count);

	void InsertManyDocuments(IEnumerable<BsonDocument> documents, bool overwrite);

	void InsertOneDocument(BsonDocument document, bool overwrite);

	[SpecialName]
	ITextEdit ReaderSettings();
}
