/// <summary>
/// Styled control configured with an IMongoRepository and a name. It exposes a menu batch, three
/// toggle controls, two brushes, a tag and a hint. Width can be set, but Height has only a getter
/// here. Add/remove pairs cover click, hover, press and release handlers.
/// </summary>
internal interface IMenuButton : IStyledControl
{
	void ConfigureOwner(IMongoRepository session, string name);

	IDocumentBatch Menu();

	IToggleControl Badge2();

	IToggleControl Glow();

	IToggleControl Halo();

	ColorBrush Rim2();

	ColorBrush Ring();

	string Tag();

	int Width();

	int Height();

	void SetWidth(int width);

	string Hint();

	void AddClicked(ClickedHandler handler);

	void RemoveClicked(ClickedHandler handler);

	void AddHovered(HoveredHandler handler);

	void RemoveHovered(HoveredHandler handler);

	void AddPressed(PressedHandler handler);

	void RemovePressed(PressedHandler handler);

	void AddReleased(ClassLibraryMissingHandler handler);

	void RemoveReleased(ClassLibraryMissingHandler handler);
}
