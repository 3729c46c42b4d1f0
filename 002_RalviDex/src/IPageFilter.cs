/// <summary>
/// Data node that attaches to an IUserStore, yields filter text, and reports completion or failure.
/// </summary>
internal interface IPageFilter : IDataNode
{
	void AttachSource(IUserStore store);

	string GetFilterText();

	void AddCompleted(FinishHandler handler);

	void RemoveCompleted(FinishHandler handler);

	void AddFailed(StringCallback handler);

	void RemoveFailed(StringCallback handler);
}
