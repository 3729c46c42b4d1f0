/*
 * Wraps a user editor or a collection handle in a MongoFieldLoader, with an optional filter,
 * projection, sort, skip and limit, and passes it with that object's tooltip to the two-argument
 * Dispatch. Callers through the Dispatcher interface get the stored server-name string as the
 * second argument instead.
 */
using System;

internal sealed partial class MessageDispatcher : Dispatcher
{
	private string? m_findArgument;
	private readonly IConverterRegistry registry;

	public MessageDispatcher(IConverterRegistry registry)
	{
		if (registry == null)
		{
			throw new ArgumentNullException("uta");
		}

		this.registry = registry;
		// The stored string starts with this default, so the interface Dispatch has a value to
		// pass until SetServerName replaces it.
		SetServerName("{ _table_: { $ne: null } }");
	}

	public void Dispatch(IUserEditor editor)
	{
		Dispatch(new MongoFieldLoader(editor), editor.GetTooltip());
	}

	public void Dispatch(ICollectionHandle collection)
	{
		Dispatch(new MongoFieldLoader(collection), collection.GetTooltip());
	}

	public void Dispatch(IUserEditor editor, MongoDB.Bson.BsonDocument filter, MongoDB.Bson.BsonDocument projection, MongoDB.Bson.BsonDocument sort, int skip, int limit)
	{
		Dispatch(new MongoFieldLoader(editor, filter, projection, sort, skip, limit), editor.GetTooltip());
	}

	public void Dispatch(ICollectionHandle collection, MongoDB.Bson.BsonDocument filter, MongoDB.Bson.BsonDocument projection, MongoDB.Bson.BsonDocument sort, int skip, int limit)
	{
		Dispatch(new MongoFieldLoader(collection, filter, projection, sort, skip, limit), collection.GetTooltip());
	}

	/// <summary>
	/// No second argument reaches this path, so it sends whatever SetServerName last stored.
	/// </summary>
	void Dispatcher.Dispatch(IDocumentSource2 source)
	{
		Dispatch(source, GetServerName());
	}

	public string GetServerName()
	{
		return m_findArgument;
	}

	public void SetServerName(string value)
	{
		m_findArgument = value;
	}
}
