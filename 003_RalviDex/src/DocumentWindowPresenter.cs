/// <summary>
/// Presenter linking the object from Subject() with the view from Provider(). The constructor binds
/// three Subject items to the refresh, stop and run actions and two to the editor and results
/// views. It also subscribes four Subject events, each of which triggers one view action.
/// OnApplying pushes the font, splitter position and help link into the view. OnReverting writes
/// the splitter back and removes the four subscriptions.
/// </summary>
internal class DocumentWindowPresenter : WindowPresenterBase<IMenuButton, IQueryEditor3>, ICloseablePresenter<IMenuButton, IQueryEditor3>, IPairedSource<IMenuButton, IQueryEditor3>, IDocumentWindowFactory
{
	public DocumentWindowPresenter(IMenuButton model, IQueryEditor3 view, IBinder2 bindingSource) : base(model, view, bindingSource)
	{
		BindingExtensions.BindTo(Subject().Badge2(), Provider().RefreshAction);
		BindingExtensions.BindTo(Subject().Glow(), Provider().StopAction);
		BindingExtensions.BindTo(Subject().Halo(), Provider().RunAction);
		BindingExtensions3.BindEditor(Subject().Rim2(), Provider().EditorView);
		BindingExtensions3.BindEditor(Subject().Ring(), Provider().ResultsView);
		Subject().AddClicked(new ClickedHandler(OnClicked));
		Subject().AddHovered(new HoveredHandler(OnHovered));
		Subject().AddPressed(new PressedHandler(OnPressed));
		// Released shows the settings tab, Clicked starts the loading panel and Pressed reapplies
		// the font from the model.
		Subject().AddReleased(new ClassLibraryMissingHandler(OnReleased));
	}

	private void OnReleased()
	{
		this.Provider().SelectEditorTab();
	}

	private void OnPressed()
	{
		this.Provider().SetEditorFont(Subject().Tag(), Subject().Width());
	}

	private void OnHovered(string name, string value, bool flag)
	{
		this.Provider().ShowPage(name, value, flag);
	}

	private void OnClicked()
	{
		this.Provider().StartLoading();
	}

	/// <summary>
	/// Makes the same font call as OnPressed, using Tag and Width from Subject().
	/// </summary>
	protected override void OnApplying()
	{
		Provider().SetEditorFont(Subject().Tag(), Subject().Width());
		// The view's splitter is set from the model's Height. OnReverting sends it back through
		// SetWidth.
		Provider().SplitterPosition = Subject().Height();
		Provider().SetHelpLink(Subject().Hint());
	}

	protected override void OnReverting()
	{
		// The splitter is saved before the handlers are removed.
		Subject().SetWidth(Provider().SplitterPosition);
		Subject().RemoveClicked(new ClickedHandler(OnClicked));
		Subject().RemoveHovered(new HoveredHandler(OnHovered));
		Subject().RemovePressed(new PressedHandler(OnPressed));
		Subject().RemoveReleased(new ClassLibraryMissingHandler(OnReleased));
	}
}
