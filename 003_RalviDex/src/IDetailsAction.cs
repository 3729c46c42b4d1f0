internal interface IDetailsAction
{
	void Execute(IServer server);
}
