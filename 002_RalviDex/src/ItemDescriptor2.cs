/*
 * Tree node that presents one SnapshotRecord together with the user store passed with it. The
 * record supplies the tooltip, menu entity, computed name, description and a list of indexed
 * properties, and the node adds its own fixed set of menu items. Both constructor arguments are
 * required. The icon bitmap is loaded on first use and shared by every instance through a static
 * field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed class ItemDescriptor2 : CachedNodeBase, ISessionContext, INodeBase, IPageValueSource, IIndexProvider
{
    private SnapshotRecord record;
    private readonly IUserStore userStore;
    private static Bitmap imageCache;

    internal ItemDescriptor2(IUserStore userStore, SnapshotRecord record) : base(StringLookup.GetString(-1399451896))
    {
        if (userStore == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399451876));
        }
        if (record == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399451865));
        }
        this.SetRecord(record);
        this.userStore = userStore;
    }

    public override string GetTooltip()
    {
        return this.GetContext2().GetName();
    }

    public override Image GetImage()
    {
        if (imageCache == null)
        {
            imageCache = ImageResources7.LoadBitmap62();
        }
        return imageCache;
    }

    public override EntityBase GetMenu()
    {
        return this.GetContext2();
    }

    /// <summary>
    /// Builds a new list on each call; the tool, label rule and save shortcut entries start
    /// selected, while the new-file command, menu action and image entries do not.
    /// </summary>
    protected override ItemList GetDataSource()
    {
        var items = new ItemList();
        items.Add(new NewFileCommand());
        items.Add(new MenuItemAction(this.GetTooltip()));
        var tool = new ToolDescriptor();
        tool.SetSelected(true);
        items.Add(tool);
        items.Add(new ImageDescriptor2());
        var labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        items.Add(labelRule);
        var saveShortcut = new SaveShortcutItem();
        saveShortcut.SetSelected(true);
        items.Add(saveShortcut);
        return items;
    }

    /// <summary>
    /// Places the record's name, file name and line number between fixed text pieces from the
    /// lookup table.
    /// </summary>
    protected override string ComputeUncachedName()
    {
        return $"{StringLookup.GetString(-1399451862)}{this.GetTooltip()}{StringLookup.GetString(-1399453073)}{this.GetContext2().GetFileName()}{StringLookup.GetString(-1399453058)}{this.GetContext2().GetLineNumber()}{StringLookup.GetString(-1399676686)}";
    }

    /// <summary>
    /// Name and folder are compared with string.Empty, so each is skipped only when exactly empty
    /// and a null value would still be listed. File name and line number are always added, offset
    /// only when HasOffset is true, and the output keeps this order.
    /// </summary>
    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        var indexes = new List<ElementDescriptor>();
        if (this.GetContext2().GetName() != string.Empty)
        {
            indexes.Add(new ElementDescriptor(StringLookup.GetString(-1399710211), this.GetContext2().GetName(), StringLookup.GetString(-1399657130)));
        }
        if (this.GetContext2().GetFolder() != string.Empty)
        {
            indexes.Add(new ElementDescriptor(StringLookup.GetString(-1399447163), this.GetContext2().GetFolder(), StringLookup.GetString(-1399657130)));
        }
        indexes.Add(new ElementDescriptor(StringLookup.GetString(-1399707240), this.GetContext2().GetFileName(), StringLookup.GetString(-1399657130)));
        indexes.Add(new ElementDescriptor(StringLookup.GetString(-1399707195), this.GetContext2().GetLineNumber(), StringLookup.GetString(-1399657130)));
        if (this.GetContext2().HasOffset())
        {
            indexes.Add(new ElementDescriptor(StringLookup.GetString(-1399451835), this.GetContext2().GetOffset(), StringLookup.GetString(-1399657130)));
        }
        return indexes;
    }

    public override string GetDescription()
    {
        return $"{this.GetTooltip()}{StringLookup.GetString(-1399673193)}{this.GetContext2().GetFileName()}{StringLookup.GetString(-1399684180)}{this.GetContext2().GetLineNumber()}{StringLookup.GetString(-1399669886)}";
    }

    public SnapshotRecord GetContext2() => this.record;

    private void SetRecord(SnapshotRecord value)
    {
        this.record = value;
    }

    /// <summary>
    /// Returns the user store given to the constructor, which rejects null.
    /// </summary>
    public IUserStore GetValue() => this.userStore;
}
