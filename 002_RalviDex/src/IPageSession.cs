using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Widget with source and target views, busy and clear status, messages, and document loading.
/// </summary>
internal interface IPageSession : IWidget
{
	IColumnView GetSource();

	IColumnView GetTarget();

	void SetStatusBusy();

	void ClearStatus();

	void ShowMessage(string message);

	void LoadDocuments(IEnumerable<BsonDocument> documents);
}
