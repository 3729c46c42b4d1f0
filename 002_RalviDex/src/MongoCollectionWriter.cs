/*
 * Runs one parsed statement against a MongoDB collection and wraps the result in a
 * DocumentSource2, which holds either the found documents or a text message. InsertDocumentsAsync
 * picks the collection and dispatches on the setting's runtime type to one of four private
 * executors. A find can report progress: each streamed document raises the optional
 * DocumentAddedHandler with a running total. Handlers are added and removed with compare-and-swap
 * loops, so concurrent subscriptions do not overwrite one another.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

internal sealed class MongoCollectionWriter
{
	/// <summary>
	/// Source of collections. The constructor rejects null, so it is always set.
	/// </summary>
	private readonly IDocumentEntry _documentStore;

	/// <summary>
	/// Combined progress callback, null when nothing is attached. The find loop reads it again for
	/// every document.
	/// </summary>
	private DocumentAddedHandler? _pageTotalCallback;

	internal MongoCollectionWriter(IDocumentEntry documentStore)
	{
		_documentStore = documentStore ?? throw new ArgumentNullException("documentStore");
	}

	/// <summary>
	/// Runs one parsed statement against the collection its table names (the description; the
	/// schema part is not used): a select finds, an update or delete changes, an insert adds.
	/// </summary>
	internal Task<DocumentSource2> InsertDocumentsAsync(BoundedSetting statement, CancellationToken cancellationToken)
	{
		NamedItem4 setting = statement.GetSetting();
		IMongoCollection<BsonDocument> collection = _documentStore.GetCollection<BsonDocument>(setting.GetDescription());
		switch (setting)
		{
			case QueryRequest2 find:
				return ExecuteQuery(find, collection, cancellationToken);
			case QueryRequest update:
				return ExecuteUpdate(update, collection, cancellationToken);
			case DocumentHolder delete:
				return ExecuteDelete(delete, collection, cancellationToken);
			case QueryBatch insert:
				return ExecuteInsert(insert, collection, cancellationToken);
			default:
				// Statement kinds other than these four throw rather than run.
				throw new ArgumentOutOfRangeException(nameof(statement));
		}
	}

	private async Task<DocumentSource2> ExecuteQuery(QueryRequest2 findInfo, IMongoCollection<BsonDocument> collection, CancellationToken cancellationToken)
	{
		IFindFluent<BsonDocument, BsonDocument> val;
		// Without a filter the find uses the empty filter and matches every document.
		if (findInfo.GetFilter() != null)
		{
			BsonDocument filter = findInfo.GetFilter();
			val = collection.Find((FilterDefinition<BsonDocument>)filter, null);
		}
		else
		{
			val = collection.Find(FilterFactory.Empty(), null);
		}
		if (findInfo.GetSort() != null)
		{
			val = val.Project<BsonDocument>((ProjectionDefinition<BsonDocument, BsonDocument>)findInfo.GetSort());
		}
		if (findInfo.GetProjection() != null)
		{
			val = val.Sort((SortDefinition<BsonDocument>)findInfo.GetProjection());
		}
		if (findInfo.GetSkip().HasValue)
		{
			val = val.Limit(findInfo.GetSkip());
		}
		List<BsonDocument> documents = new List<BsonDocument>();
		long count = 0L;
		// With a count requested, no documents are fetched. The count is turned into text by
		// TextHelpers2 and returned in place of documents.
		if (findInfo.GetWithCount())
		{
			count = await val.CountDocumentsAsync(cancellationToken);
			return new DocumentSource2(TextHelpers2.LongToInvariantString(count));
		}
		// Streams the results and buffers every document. The running total advances only while a
		// handler is attached, so with none it stays 0 and is never read.
		await val.ForEachAsync(delegate(BsonDocument document)
		{
			documents.Add(document);
			DocumentAddedHandler pageTotalCallback = _pageTotalCallback;
			if (pageTotalCallback != null)
			{
				// Example: the third streamed document raises the handler with 3.
				long totalCount = count + 1;
				count = totalCount;
				pageTotalCallback(totalCount);
			}
		}, cancellationToken);
		return new DocumentSource2(documents);
	}

	private async Task<DocumentSource2> ExecuteUpdate(QueryRequest updateInfo, IMongoCollection<BsonDocument> collection, CancellationToken cancellationToken)
	{
		BsonDocument filter = updateInfo.GetFilterDocument();
		// A null filter becomes the empty filter, so the update applies to every document.
		FilterDefinition<BsonDocument> filterDefinition = (filter != null) ? (FilterDefinition<BsonDocument>)filter : FilterFactory.Empty();
		FilterDefinition<BsonDocument> val = filterDefinition;
		UpdateDefinitionBuilder<BsonDocument> val2 = new UpdateDefinitionBuilder<BsonDocument>();
		UpdateDefinition<BsonDocument> val3 = null;
		// Folds each name/value pair into one $set chain. The first pair starts it from the
		// builder and later pairs extend it, so pairs a=1 and b=2 give one update that sets both
		// fields.
		using (IEnumerator<NamedValue2> enumerator = updateInfo.GetSortFields().GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				NamedValue2 current = enumerator.Current;
				val3 = ((val3 != null) ? (UpdateDefinitionExtensions.Set<BsonDocument, BsonValue>(val3, (FieldDefinition<BsonDocument, BsonValue>)current.GetName(), current.GetValue())) : (val2.Set<BsonValue>((FieldDefinition<BsonDocument, BsonValue>)current.GetName(), current.GetValue())));
			}
		}
		UpdateOptions updateOptions = new UpdateOptions();
		UpdateResult val5 = await collection.UpdateManyAsync(val, val3, updateOptions, cancellationToken);
		string message = string.Empty;
		// When the driver cannot report a modified count, the message stays empty.
		if (val5.IsModifiedCountAvailable)
		{
			// The singular form is used only for exactly 1; for example, 0 gives "0 documents
			// updated".
			string text = ((val5.ModifiedCount != 1) ? $"{val5.ModifiedCount} documents updated" : $"{val5.ModifiedCount} document updated");
			message = text;
		}
		return new DocumentSource2(message);
	}

	private async Task<DocumentSource2> ExecuteDelete(DocumentHolder deleteInfo, IMongoCollection<BsonDocument> collection, CancellationToken cancellationToken)
	{
		BsonDocument filter = deleteInfo.GetDocument();
		// As with updates, a null filter deletes every document in the collection.
		FilterDefinition<BsonDocument> filterDefinition = (filter != null) ? (FilterDefinition<BsonDocument>)filter : FilterFactory.Empty();
		DeleteResult val = await collection.DeleteManyAsync(filterDefinition, cancellationToken);
		// The plural applies to every count except 1, so 0 gives "0 documents removed".
		if (val.DeletedCount != 1)
		{
			return new DocumentSource2($"{val.DeletedCount} documents removed");
		}
		return new DocumentSource2($"{val.DeletedCount} document removed");
	}

	private async Task<DocumentSource2> ExecuteInsert(QueryBatch insertInfo, IMongoCollection<BsonDocument> collection, CancellationToken cancellationToken)
	{
		// Inserts copies, so any _id the driver assigns lands on the copies and not on the
		// statement's own documents.
		List<BsonDocument> val = new List<BsonDocument>(insertInfo.GetDocuments().Count);
		foreach (BsonDocument document in insertInfo.GetDocuments())
		{
			val.Add((BsonDocument)document.Clone());
		}
		await collection.InsertManyAsync(val, null, cancellationToken);
		// Inserts return an empty message.
		return new DocumentSource2(string.Empty);
	}

	internal void AddDocumentAddedHandler(DocumentAddedHandler callback)
	{
		DocumentAddedHandler func = _pageTotalCallback;
		DocumentAddedHandler func2;
		do
		{
			func2 = func;
			DocumentAddedHandler value = (DocumentAddedHandler)Delegate.Combine(func2, callback);
			func = Interlocked.CompareExchange(ref _pageTotalCallback, value, func2);
		}
		while (func != func2);
	}

	internal void RemoveDocumentAddedHandler(DocumentAddedHandler callback)
	{
		DocumentAddedHandler func = _pageTotalCallback;
		DocumentAddedHandler func2;
		do
		{
			func2 = func;
			DocumentAddedHandler value = (DocumentAddedHandler)Delegate.Remove(func2, callback);
			func = Interlocked.CompareExchange(ref _pageTotalCallback, value, func2);
		}
		while (func != func2);
	}
}
