internal interface IEntityHandler
{
	void HandleEntity(IEntityBinding documentRef);
}
