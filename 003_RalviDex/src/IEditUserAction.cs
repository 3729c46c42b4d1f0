internal interface IEditUserAction
{
	void Execute(IUserNode user);
}
