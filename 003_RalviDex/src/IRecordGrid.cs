/*
 * Record grid on IColorSource, bound to an IServer. Open, Close and Reset each pair with a bool
 * query. It returns field names and BsonDocument records as arrays, and has a settable string key.
 * Row-added, row-removed and refreshed events all share RowEventHandler.
 */
using MongoDB.Bson;

internal interface IRecordGrid : IColorSource
{
	void Bind(IServer entity);

	void Open();

	bool IsOpen();

	void Close();

	bool IsClosed();

	void Reset();

	bool IsReset();

	string[] GetFieldNames();

	BsonDocument[] GetRecords();

	string GetKey();

	/// <summary>
	/// The key is the grid's only writable value besides the binding; IsReadOnly and GetValueText
	/// are read-only.
	/// </summary>
	void SetKey(string key);

	bool IsReadOnly();

	string GetValueText();

	void AddRowAdded(RowEventHandler handler);

	void RemoveRowAdded(RowEventHandler handler);

	void AddRowRemoved(RowEventHandler handler);

	void RemoveRowRemoved(RowEventHandler handler);

	void AddRefreshed(RowEventHandler handler);

	void RemoveRefreshed(RowEventHandler handler);
}
