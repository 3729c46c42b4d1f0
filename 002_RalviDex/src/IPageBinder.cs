/// <summary>
/// Creates a function from a ScriptDocument or drops one by name.
/// </summary>
internal interface IPageBinder
{
	void CreateFunction(ScriptDocument script);

	void DropFunction(string name);
}
