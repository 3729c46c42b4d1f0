/// <summary>
/// Extends IGroupedItems with remove, rename and move operations that each take an IMongoStore, the
/// latter two with a new name or target string. It adds a dirty flag, many document, brush and bool
/// display getters, and an add/remove pair for dropped handlers typed as FilterDelegate.
/// </summary>
internal interface IItemManager : IGroupedItems
{
	void Remove(IMongoStore store);

	void Rename(IMongoStore store, string name);

	void MoveTo(IMongoStore store, string target);

	bool IsDirty();

	IDocument Headline();

	IDocument Subtitle();

	ColorBrush Body();

	BoolSetting Accent();

	BoolSetting Highlight();

	BoolSetting Emphasis();

	BoolSetting Contrast();

	ColorBrush Outline();

	ColorBrush Border2();

	ColorBrush Corner();

	ColorBrush Edge();

	ColorBrush Rim();

	ColorBrush Crown();

	ColorBrush Base();

	ColorBrush Core();

	ColorBrush Hub();

	void AddDropped(FilterDelegate handler);

	void RemoveDropped(FilterDelegate handler);
}
