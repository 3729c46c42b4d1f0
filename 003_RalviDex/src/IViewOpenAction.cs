internal interface IViewOpenAction
{
	void Execute(ISession2 session);
}
