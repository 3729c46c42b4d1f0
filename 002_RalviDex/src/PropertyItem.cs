/*
 * Shows one TaggedItem as a tree node owned by a database entry. The node uses the item's name as
 * its tooltip and the item itself as its menu entity. The context menu lists its commands in a
 * fixed order and includes a group whose key FormatName recognises. Bind copies the source's
 * values into the held item, so the node keeps the same instance.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;

#endregion

internal sealed class PropertyItem: OwnedItemBase, IBindable6, INodeBase, IPageEntryProvider
{
	private readonly TaggedItem item;

	private static Bitmap image;

	internal PropertyItem(TaggedItem taggedItem, IDocumentEntry owner)
		: base(StringLookup.GetString(-1399657168), owner)
	{
		// A null item throws, because every later member dereferences it.
		if (taggedItem == null) {
			throw new ArgumentNullException(StringLookup.GetString(-1399450126));
		}
		item = taggedItem;
	}

	public void Bind(TaggedItem source)
	{
		item.CopyFrom(source);
	}

	[SpecialName]
	public TaggedItem GetBinding()
	{
		return item;
	}

	[SpecialName]
	public override string GetTooltip()
	{
		return item.GetName();
	}

	[SpecialName]
	public override Image GetImage()
	{
		// Loaded once and shared by all instances.
		return image ?? (image = ImageResources7.LoadBitmap18());
	}

	public override EntityBase GetMenu()
	{
		return item;
	}

	protected override ItemList GetDataSource()
	{
		ItemList items = new ItemList();
		items.Add(new NewItemCommand2());
		LabelledItem openItem = new LabelledItem(GetTooltip());
		openItem.SetPinned(true);
		items.Add(openItem);
		items.Add(new DeleteItemsCommand(GetTooltip()));
		AddGroup(items);
		ToolDescriptor toolItem = new ToolDescriptor();
		toolItem.SetSelected(true);
		items.Add(toolItem);
		items.Add(new ImageDescriptor2());
		DefaultLabelRule labelRule = new DefaultLabelRule();
		labelRule.SetSelected(true);
		items.Add(labelRule);
		SaveShortcutItem shortcutItem = new SaveShortcutItem();
		shortcutItem.SetSelected(true);
		items.Add(shortcutItem);
		items.Add(new IconTitleItem());
		items.Add(ItemFactory.CreateBozItem());
		return items;
	}

	public override string FormatName(string key)
	{
		// Only the key used by the group from AddGroup yields text, which is built around the
		// tooltip. Any other key yields an empty string.
		if (key == StringLookup.GetString(-1399450363)) {
			return StringLookup.GetString(-1399450349) + GetTooltip() + StringLookup.GetString(-1399716993);
		}
		return string.Empty;
	}

	private static void AddGroup(ItemList items)
	{
		items.Add(new GroupNode(new MenuNode[] { new ObjectTreeNode(StringLookup.GetString(-1399450363), StringLookup.GetString(-1399663685)) }));
	}
}
