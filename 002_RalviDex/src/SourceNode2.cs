/*
 * Shows a data source as a tree node that wraps the IUserStore passed at construction, which
 * GetValue hands back. It has no menu entity and a fixed tooltip. Its icon is a static bitmap
 * loaded on the first GetImage call. GetDataSource builds selectable action items, one of them a
 * key collection filled with two factory items, and GetIndexes builds its child entries through
 * ElementHelpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Tree node of a data source with its context actions
/// </summary>
internal sealed class SourceNode2 : CachedNodeBase, IPageValueSource, IIndexProvider
{
    private static Bitmap icon;

    private readonly IUserStore userStore;

    internal SourceNode2(IUserStore userStore)
        : base(StringLookup.GetString(-1399710520))
    {
        // The store is required, because GetValue returns it without any further check.
        if (userStore == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399450129));
        }

        this.userStore = userStore;
    }

    public override EntityBase GetMenu()
    {
        // This node has no entity for a context menu, so callers get null.
        return null;
    }

    protected override ItemList GetDataSource()
    {
        var items = new ItemList();

        var secondaryCommand = new SecondaryCommand();
        secondaryCommand.SetSelected(true);
        items.Add(secondaryCommand);

        var tool = new ToolDescriptor();
        tool.SetSelected(true);
        items.Add(tool);

        items.Add(new ImageDescriptor2());

        var saveShortcut = new SaveShortcutItem();
        saveShortcut.SetSelected(true);
        items.Add(saveShortcut);

        // Starts with no children; the two factory items are added after the collection is already
        // in the list.
        var keyItems = new KeyItemCollection(Array.Empty<MenuNode>());
        keyItems.SetSelected(true);
        items.Add(keyItems);
        keyItems.GetChildren().Add(ItemFactory.CreateAvcItem());
        keyItems.GetChildren().Add(ItemFactory.CreateBruItem());

        var labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        items.Add(labelRule);

        return items;
    }

    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399677319));
    }

    public override string GetTooltip()
    {
        return StringLookup.GetString(-1399679726);
    }

    public override Image GetImage()
    {
        if (icon == null)
        {
            icon = ImageResources7.LoadBitmap10();
        }

        return icon;
    }

    public IUserStore GetValue()
    {
        return this.userStore;
    }
}
