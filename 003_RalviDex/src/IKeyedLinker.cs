/// <summary>
/// Declares Create from a ViewProperties value and Drop by name string, the type IKeyedProvider
/// lists and finds.
/// </summary>
internal interface IKeyedLinker
{
	void Create(ViewProperties view);

	void Drop(string name);
}
