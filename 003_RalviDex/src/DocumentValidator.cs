using MongoDB.Bson;

/// <summary>
/// Checks a document before it is saved; an empty message means it passed.
/// </summary>
public delegate void DocumentValidator(BsonDocument document, out string errorMessage);
