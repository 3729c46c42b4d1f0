internal interface IDatabaseActions
{
	void Execute(IMongoStore collection);
}
