/// <summary>
/// Grouped items that can refresh, reset, report a caption and signal changes.
/// </summary>
public interface IItemEvents : IGroupedItems
{
	void Refresh();

	void Reset();

	string GetCaption();

	void AddChangedHandler(UpdateCompletedHandler handler);

	void RemoveChangedHandler(UpdateCompletedHandler handler);
}
