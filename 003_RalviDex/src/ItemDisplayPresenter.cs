/// <summary>
/// Binds a model's options text and renderer flag to the view, and on each model change shows the
/// model's identifier.
/// </summary>
internal class ItemDisplayPresenter : BasePresenter<IInitializable, IRenameTableDialog>, IPairSource<IInitializable, IRenameTableDialog>, IItemDisplayService
{
	public ItemDisplayPresenter(IInitializable model, IRenameTableDialog view) : base(model, view)
	{
		ModelBinder.BindText(First.Options(), Second.OptionsEdit());
		ModelBinder.BindFlag(First.Renderer(), Second.RendererCheck());
	}

	protected override void OnModelChanged()
	{
		Second.SetIdentifier(First.Identifier());
	}
}
