internal interface IObjectOpenAction
{
	void OpenServer(IServer entity);

	void OpenDatabase(IMongoRepository session);
}
