/// <summary>
/// Declares Add, Delete and Update, each taking ProtocolOptions last; Add and Update take a
/// DatabaseRef, and Delete and Update take an IDatabaseSource.
/// </summary>
internal interface IPairLinker
{
	void Add(DatabaseRef database, ProtocolOptions options);

	void Delete(IDatabaseSource source, ProtocolOptions options);

	void Update(IDatabaseSource source, DatabaseRef database, ProtocolOptions options);
}
