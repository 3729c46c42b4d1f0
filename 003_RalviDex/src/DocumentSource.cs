/*
 * Base for document readers: open, read documents, then close.
 */
using MongoDB.Bson;

internal abstract class DocumentSource
{
	internal abstract void Open();

	internal abstract BsonDocument ReadDocument();

	internal abstract void Close();
}
