/*
 * Tree node that exposes a user store and builds a fixed child list for it. Its name is either the
 * base name or, when the store's settings report expanded, a joined summary of every collection in
 * the store. The icon is loaded once and then shared by all instances through a static field.
 */
using System;
using System.Drawing;

internal sealed class ItemDescriptor : CachedNodeBase, IPageValueSource
{
    private static Bitmap cachedImage;

    private readonly IUserStore userStore;

    internal ItemDescriptor(IUserStore store)
        : base(StringLookup.GetString(-1399448123))
    {
        if (store == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399451823));
        }
        userStore = store;
    }

    public override EntityBase GetMenu()
    {
        return null;
    }

    protected override ItemList GetDataSource()
    {
        // The list is built in a fixed order: three initial nodes with only the middle one
        // selected, then two more items, both selected.
        MenuNode[] nodes = new MenuNode[3];
        nodes[0] = new NewFileCommand();
        ToolDescriptor toolDescriptor = new ToolDescriptor();
        toolDescriptor.SetSelected(true);
        nodes[1] = toolDescriptor;
        nodes[2] = new ImageDescriptor2();
        ItemList itemList = new ItemList(nodes);
        SaveShortcutItem saveItem = new SaveShortcutItem();
        saveItem.SetSelected(true);
        itemList.Add(saveItem);
        DefaultLabelRule labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        itemList.Add(labelRule);
        return itemList;
    }

    protected override string ComputeUncachedName()
    {
        if (!userStore.GetSettings().IsExpanded())
        {
            return base.ComputeUncachedName();
        }
        string text = string.Empty;
        foreach (ISessionContext item in userStore.GetCollections())
        {
            // The separator goes before every entry except the first, so two collections give
            // entry1, separator, entry2, and an empty store gives an empty string.
            if (text != string.Empty)
            {
                text += StringLookup.GetString(-1399676686);
            }
            // Each entry combines the item's tooltip with its context's file name and line number,
            // separated by fixed texts.
            text += $"{StringLookup.GetString(-1399451862)} {item.GetTooltip()}{StringLookup.GetString(-1399453073)}{item.GetContext2().GetFileName()}{StringLookup.GetString(-1399453058)}{item.GetContext2().GetLineNumber()}";
        }
        return text;
    }

    public override string GetTooltip()
    {
        return StringLookup.GetString(-1399451804);
    }

    public override Image GetImage()
    {
        // Loaded lazily on first use; later calls and other instances reuse the same bitmap.
        if (cachedImage == null)
        {
            cachedImage = ImageResources7.LoadBitmap66();
        }
        return cachedImage;
    }

    public IUserStore GetValue()
    {
        return userStore;
    }
}
