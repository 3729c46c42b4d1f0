/// <summary>
/// Accessible element that can be given a new name through Rename.
/// </summary>
internal interface IRenamable : IAccessible
{
	void Rename(string name);
}
