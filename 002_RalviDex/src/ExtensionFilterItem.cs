/// <summary>
/// A menu entry that is offered only when the node resolves to an enabled document node, shows a
/// fixed bitmap, and appends a suffix to its title if the constructor asked for one.
/// </summary>
internal sealed class ExtensionFilterItem : MenuNode
{
	private readonly bool appendSuffix;

	internal ExtensionFilterItem(bool appendSuffix) : base("LevelVolume")
	{
		this.appendSuffix = appendSuffix;
	}

	public override bool IsAvailableFor(INodeBase node)
	{
		IUserStore userStore = ElementHelpers.AsDocumentNode(node);
		return userStore != null && userStore.IsEnabled();
	}

	public override System.Drawing.Image GetImage()
	{
		return ImageResources7.LoadBitmap39();
	}

	public override string Title()
	{
		return MenuNode.WithSuffix("AccessoryVolume", appendSuffix);
	}
}
