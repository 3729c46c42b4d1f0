using System.Collections.Generic;

/// <summary>
/// One collection for CollectionCopier to copy: its description and indexes (written from
/// CollectionCopier, the only caller).
/// </summary>
internal class CopyJob
{
	private readonly CollectionInfo collectionInfo;

	private readonly IEnumerable<IndexModel> indexes;

	internal CopyJob(CollectionInfo collectionInfo, IEnumerable<IndexModel> indexes)
	{
		if (collectionInfo == null)
		{
			throw new System.ArgumentNullException("collectionInfo");
		}
		if (indexes == null)
		{
			throw new System.ArgumentNullException("indexes");
		}
		this.collectionInfo = collectionInfo;
		this.indexes = indexes;
	}

	internal CollectionInfo GetCollectionInfo()
	{
		return this.collectionInfo;
	}

	internal IEnumerable<IndexModel> GetIndexes()
	{
		return this.indexes;
	}
}

// CollectionCopier's log line and structure-created events (their names clashed with 002's
// LogHandler2 and CompletedHandler).
internal delegate void CopyLogHandler(LogMessages message);

internal delegate void CopyCreatedHandler(string collectionName);
