internal class DocumentWindowPresenter : WindowPresenterBase2<IMenuButton, INamedItemEditor>, ILoadablePresenter<IMenuButton, INamedItemEditor>, IPairSource<IMenuButton, INamedItemEditor>, IDocumentWindowFactory
{
	public DocumentWindowPresenter(IMenuButton model, INamedItemEditor view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		ControlBinder.BindView(First.Badge2(), Second.Parent);
		ControlBinder.BindView(First.Glow(), Second.Source);
		ControlBinder.BindView(First.Halo(), Second.Target);
		ModelBinder.BindText(First.Rim2(), Second.Alias);
		ModelBinder.BindText(First.Ring(), Second.Description);
		First.AddClicked(new ClickedHandler(OnClicked));
		First.AddHovered(new HoveredHandler(OnHovered));
		First.AddPressed(new PressedHandler(OnPressed));
		// Released closes the editor, Clicked opens it and Pressed reapplies the limit from the
		// model.
		First.AddReleased(new ClassLibraryMissingHandler(OnReleased));
	}

	private void OnReleased()
	{
		this.Second.Close();
	}

	private void OnPressed()
	{
		this.Second.ChangeLimit(First.Tag(), First.Width());
	}

	private void OnHovered(string name, string value, bool flag)
	{
		this.Second.CreateItem(name, value, flag);
	}

	private void OnClicked()
	{
		this.Second.Open();
	}

	protected override void CreateBindings()
	{
		// Same limit call as OnPressed, so the first load and later presses render the limit
		// alike.
		Second.ChangeLimit(First.Tag(), First.Width());
		// The view's Version is filled from the model's Height. RebindViews sends it back through
		// SetWidth.
		Second.Version = First.Height();
		Second.DeleteItem(First.Hint());
	}

	protected override void RebindViews()
	{
		// The view value is copied back before the handlers are detached.
		First.SetWidth(Second.Version);
		First.RemoveClicked(new ClickedHandler(OnClicked));
		First.RemoveHovered(new HoveredHandler(OnHovered));
		First.RemovePressed(new PressedHandler(OnPressed));
		First.RemoveReleased(new ClassLibraryMissingHandler(OnReleased));
	}
}
