internal interface IFunctionDropAction
{
	void Execute(IMongoRepository session);
}
