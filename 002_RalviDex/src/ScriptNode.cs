/*
 * Shows one role as a tree node. The tooltip is the role's name, the menu entity is the role
 * itself, and GetDataSource builds the list of action items, including a group of three script
 * entries. FormatName maps the key of each of those entries to a script that RoleScriptBuilder2
 * builds in Create, Update or Drop mode, and returns an empty string for any other command. The
 * role object is fixed at construction, and SetRootNode only copies new data into it.
 */
using System.Drawing;

/// <summary>
/// Tree node of a user role with its context actions and scripts
/// </summary>
internal sealed class ScriptNode : OwnedItemBase, IGridNodeView, INodeBase, IPageEntryProvider
{
    private readonly RoleDocument role;

    /// <summary>
    /// Static, so one bitmap is shared by every instance; it is loaded on the first GetImage call,
    /// with no locking.
    /// </summary>
    private static Bitmap icon;

    internal ScriptNode(RoleDocument role, IDocumentEntry entry)
        : base(StringLookup.GetString(-1399657190), entry)
    {
        if (role == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399453301));
        }

        this.role = role;
    }

    public void SetRootNode(RoleDocument value)
    {
        // Copies into the held role instead of replacing it, so callers that already hold
        // GetRootNode's object see the new data.
        this.role.CopyFrom(value);
    }

    public RoleDocument GetRootNode()
    {
        return this.role;
    }

    public override string GetTooltip()
    {
        return this.role.GetName();
    }

    public override Image GetImage()
    {
        if (icon == null)
        {
            icon = ImageResources7.LoadBitmap49();
        }

        return icon;
    }

    public override EntityBase GetMenu()
    {
        return this.role;
    }

    protected override ItemList GetDataSource()
    {
        var items = new ItemList();
        items.Add(new NewShortcutItem());

        // Pinned, and like the record count item it is labeled with the role name from GetTooltip.
        var path = new PathItem(this.GetTooltip());
        path.SetPinned(true);
        items.Add(path);

        items.Add(new RecordCountCommand(this.GetTooltip()));
        // The script group's place in the list follows from this call order: after the record
        // count item and before the tool item.
        this.AddScriptGroup(items);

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

        items.Add(new StaticImageItem());
        items.Add(new IconTitleItem());
        items.Add(ItemFactory.CreateBozItem());
        return items;
    }

    public override string FormatName(string command)
    {
        var builder = new RoleScriptBuilder2();
        // Matches the first key that AddScriptGroup gives each entry; the drop entry alone passes
        // a different second string.
        if (command == StringLookup.GetString(-1399453282))
        {
            return builder.BuildCommand(this.role, PageWriteMode.Create);
        }

        if (command == StringLookup.GetString(-1399453270))
        {
            return builder.BuildCommand(this.role, PageWriteMode.Update);
        }

        if (command == StringLookup.GetString(-1399453242))
        {
            return builder.BuildCommand(this.role, PageWriteMode.Drop);
        }

        // Any command outside the three keys, including null, gives an empty string rather than an
        // exception.
        return string.Empty;
    }

    private void AddScriptGroup(ItemList items)
    {
        items.Add(new GroupNode(new MenuNode[]
        {
            new ObjectTreeNode(StringLookup.GetString(-1399453282), StringLookup.GetString(-1399453282)),
            new ObjectTreeNode(StringLookup.GetString(-1399453270), StringLookup.GetString(-1399453270)),
            new ObjectTreeNode(StringLookup.GetString(-1399453242), StringLookup.GetString(-1399453228)),
        }));
    }
}
