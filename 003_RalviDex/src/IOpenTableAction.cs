internal interface IOpenTableAction
{
	void Execute(IDatabaseSource role);
}
