/// <summary>
/// Opens the GridFS file manager tab of a database (one per database), passing the bucket to show;
/// an empty name keeps the tab's current bucket.
/// </summary>
internal interface IFileManagerAction
{
	void Edit(IMongoRepository database, string bucketName = "");
}
