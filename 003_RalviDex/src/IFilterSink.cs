/// <summary>
/// Adds a filter from ViewProperties and sets a filter name.
/// </summary>
internal interface IFilterSink
{
	void AddFilter(ViewProperties view);

	void SetFilterName(string name);
}
