internal interface IScriptItemAction
{
	void Execute(IEntityBinding documentRef);
}
