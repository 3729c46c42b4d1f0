using System;
using System.Collections.Generic;

internal class DocumentInserter : IIdCollector
{
	private readonly IDiContainer diContainer;

	public DocumentInserter(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

    /// <summary>
    /// The ids are read from the store after Attach has run for this session and collection.
    /// </summary>
    public void CollectIds(IMongoRepository session, string collectionName, 
        out IEnumerable<MongoDB.Bson.BsonObjectId> ids)
	{
		IDataExportPresenter store = this.diContainer.Get<IDataExportPresenter>();
		store.Subject().Attach(session, collectionName);
		ids = store.Subject().Ids();
	}
}
