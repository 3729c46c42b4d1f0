/// <summary>
/// Represents one database collection as a tree node. It holds the store and the collection's info
/// document, and derives its label, full name, tooltip text and index entries from that info. It
/// also builds the node's item list for the UI. The collection name returned by GetTooltip serves
/// as the key for fetching the driver collection, as part of the full name after the parent entry,
/// and as the pinned first item of the list. FormatName and AddScriptItems use the same three keys,
/// so each script menu entry maps to one builder operation.
/// </summary>
internal sealed class CollectionNode3 : OwnedItemBase, ICollectionHandle, INodeBase, IPageEntryProvider, IIndexProvider
{
    /// <summary>
    /// Both dependencies are rejected when null; entry goes to the base without a check here.
    /// </summary>
    internal CollectionNode3(IMongoStore2 store, ScriptDocument collectionInfo, IDocumentEntry entry) : base(StringLookup.GetString(-1399657193), entry)
    {
        if (store == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399455639));
        }

        if (collectionInfo == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399455620));
        }

        this.store = store;
        this.collectionInfo = collectionInfo;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string GetTooltip()
    {
        return GetCollectionInfo()
            .GetName();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        // Static cache: the bitmap is loaded on the first call and then shared by every instance.
        return image ?? (image = ImageResources7.LoadBitmap80());
    }

    public override EntityBase GetMenu()
    {
        return GetCollectionInfo();
    }

    /// <summary>
    /// Maps a menu key to a script for this collection. The three keys are the ones AddScriptItems
    /// registers, and any other key yields an empty string rather than null.
    /// </summary>
    public override string FormatName(string key)
    {
        var builder = new IndexCommandBuilder();

        if (key == StringLookup.GetString(-1399455353))
        {
            return builder.ToScript(GetCollectionInfo(), PageOperation.Create);
        }

        if (key == StringLookup.GetString(-1399455343))
        {
            return builder.ToScript(GetCollectionInfo(), PageOperation.Drop);
        }

        if (key == StringLookup.GetString(-1399452477))
        {
            return builder.ToScript(GetCollectionInfo(), PageOperation.Find);
        }

        return string.Empty;
    }

    protected override ItemList GetDataSource()
    {
        var map = new ItemList();

        var node = new ItemNode(GetTooltip(), GetKey());
        node.SetPinned(true);

        map.Add(node);
        map.Add(new NewItemAction2());

        // Delete and script entries are added only when the name does not start with the prefix
        // IsVisible tests.
        if (!IsVisible())
        {
            map.Add(new DeleteAction2(GetTooltip()));
            AddScriptItems(map);
        }

        map.Add(new DefaultNode());

        var tool = new ToolDescriptor();
        tool.SetSelected(true);
        map.Add(tool);

        map.Add(new ImageDescriptor2());

        var rule = new DefaultLabelRule();
        rule.SetSelected(true);
        map.Add(rule);

        ItemFactory.AddDefaultItems(map, false);

        return map;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetFullName()
    {
        // Joins the parent entry's tooltip and this collection's name with a separator, so equal
        // collection names under different entries give distinct full names.
        return $"{GetEntry().GetTooltip()}{StringLookup.GetString(-1399670158)}{GetTooltip()}";
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ScriptDocument GetCollectionInfo()
    {
        return collectionInfo;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override bool IsVisible()
    {
        // True only when the prefix sits at index 0, compared by invariant-culture rules; a name
        // that contains it elsewhere returns false.
        return GetCollectionInfo()
              .GetName()
              .IndexOf(StringLookup.GetString(-1399452664), System.StringComparison.InvariantCulture) == 0;
    }

    public MongoDB.Driver.IMongoCollection<MongoDB.Bson.BsonDocument> GetMongoCollection()
    {
        // The store is asked by collection name on every call; nothing is cached here.
        return store.GetCollection(GetTooltip());
    }

    protected override string ComputeUncachedName()
    {
        var builder = new System.Text.StringBuilder();
        // Two-line text: the name ends with a line break, and the title follows with no trailing
        // newline.
        builder.AppendLine($"{StringLookup.GetString(-1399455327)}{GetTooltip()}");
        builder.Append($"{StringLookup.GetString(-1399455306)}{GetCollectionInfo().GetTitle()}");

        return builder.ToString();
    }

    private static void AddScriptItems(ItemList items)
    {
        var group = new GroupNode(new MenuNode[] { new ObjectTreeNode(StringLookup.GetString(-1399455353), StringLookup.GetString(-1399455293)), new ObjectTreeNode(StringLookup.GetString(-1399455343), StringLookup.GetString(-1399455265)),
                         new ObjectTreeNode(StringLookup.GetString(-1399452477), StringLookup.GetString(-1399455254)) });

        items.Add(group);
    }

    public System.Collections.Generic.IEnumerable<ElementDescriptor> GetIndexes()
    {
        // A new two-entry list on each call, one entry built from the name and one from the title,
        // both with the same third argument.
        return new System.Collections.Generic.List<ElementDescriptor>
        {
            new ElementDescriptor(StringLookup.GetString(-1399672359), GetCollectionInfo().GetName(), StringLookup.GetString(-1399657130)),
            new ElementDescriptor(StringLookup.GetString(-1399769159), GetCollectionInfo().GetTitle(), StringLookup.GetString(-1399657130))
        };
    }

    private readonly ScriptDocument collectionInfo;
    private readonly IMongoStore2 store;
    private static System.Drawing.Bitmap image;
}
