/// <summary>
/// Opens a new named document page for a database session.
/// </summary>
internal interface IEntityValidator
{
	void Validate(IMongoRepository session, string title = "");
}
