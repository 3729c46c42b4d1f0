/// <summary>
/// Opens (or brings back) the document window of a database session.
/// </summary>
internal interface IEntityChecker
{
	void Check(IMongoRepository session, string title = "");
}
