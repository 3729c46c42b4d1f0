/// <summary>
/// Tree item owned by a document that offers no menu and builds its index entries from itself
/// through ElementHelpers. Each call for its data source makes a fresh list of four menu nodes,
/// with the tool and label-rule entries preselected, and ItemFactory then appends its default
/// items. The image is loaded on first request into a static field that all instances share and
/// reuse.
/// </summary>
internal sealed class ProviderNode : OwnedItemBase, IIndexProvider
{
	private static System.Drawing.Bitmap cachedImage;

	internal ProviderNode(IDocumentEntry document) : base(StringLookup.GetString(-1399455426), document)
	{
	}

	public override EntityBase GetMenu()
	{
		return null;
	}

	protected override ItemList GetDataSource()
	{
		MenuNode[] nodes = new MenuNode[4];
		nodes[0] = new NewItemAction2();
		ToolDescriptor tool = new ToolDescriptor();
		tool.SetSelected(true);
		nodes[1] = tool;
		nodes[2] = new ImageDescriptor2();
		DefaultLabelRule rule = new DefaultLabelRule();
		rule.SetSelected(true);
		nodes[3] = rule;
		ItemList items = new ItemList(nodes);
		ItemFactory.AddDefaultItems(items, false);
		return items;
	}

	public System.Collections.Generic.IEnumerable<ElementDescriptor> GetIndexes()
	{
		return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399657193));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override System.String GetTooltip()
	{
		return StringLookup.GetString(-1399455422);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override System.Drawing.Image GetImage()
	{
		return cachedImage ?? (cachedImage = ImageResources7.LoadBitmap84())
			;
	}
}
