internal interface IEntityValidator
{
	void Validate(IMongoRepository session, string title = "");
}
