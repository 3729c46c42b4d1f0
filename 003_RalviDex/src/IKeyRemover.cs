/// <summary>
/// Removes an entry identified by a string key.
/// </summary>
internal interface IKeyRemover
{
	void RemoveKey(string key);
}
