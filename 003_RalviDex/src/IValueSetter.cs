/// <summary>
/// Sets a named IndexModel value, or sets a name on an IMongoStore collection.
/// </summary>
internal interface IValueSetter
{
	void SetValue(string name, IndexModel index);

	void SetValueName(IMongoStore collection, string name);
}
