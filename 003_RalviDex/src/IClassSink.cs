/// <summary>
/// Takes class data: it adds a FunctionProperties, sets an IEntityBinding, or updates a binding
/// with a FunctionProperties.
/// </summary>
internal interface IClassSink
{
	void AddClass(FunctionProperties function);

	void SetClass(IEntityBinding document);

	void UpdateClass(IEntityBinding document, FunctionProperties function);
}
