/// <summary>
/// Extends IGroupedItems with a view assigned an IMongoRepository, brush, bool and choice display
/// getters, an ObservableState, an IMapperFeed, and locked, hidden and pinned flags.
/// </summary>
internal interface IViewport2 : IGroupedItems
{
	void Assign(IMongoRepository session);

	ColorBrush Lead();

	BoolSetting Trail();

	ColorBrush Lag();

	ColorBrush Offset();

	BoolSetting Scale();

	BoolSetting Anchor2();

	ColorBrush Pivot2();

	ColorBrush Stretch();

	ChoiceProperty Zoom();

	ChoiceProperty Magnify();

	ObservableState Viewport();

	IMapperFeed Canvas();

	bool IsLocked();

	bool IsHidden();

	bool IsPinned();
}
