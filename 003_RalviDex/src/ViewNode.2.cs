/*
 * Tree node for one view of a database. It supplies the title, the icon, the tooltip text, the
 * context menu and the shell scripts, all built from its ViewProperties. The script menu entries
 * carry keys that GetScriptFor maps back to ViewScriptBuilder formats, so the keys in
 * AddScriptItems and the constants must stay the same. Collection lookups go through the injected
 * engine, and the qualified name comes from the parent database.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Drawing;
using System.Text;


class ViewNode : DatabaseScopedNode, IDocumentStore, IItem, IBindable2
{
    private readonly ViewProperties properties;
    private readonly IDatabaseEngine databaseEngine;
    /// <summary>
    /// These keys are shared by the script menu entries and GetScriptFor.
    /// </summary>
    private const string CreateViewKey = "view.create";
    private const string DropViewKey = "view.drop";
    private const string FindKey = "collection.find";
    /// <summary>
    /// One icon shared by all view nodes and loaded on first use.
    /// </summary>
    private static Bitmap icon;
    internal ViewNode(IDatabaseEngine engine, ViewProperties viewProperties, IMongoRepository database)
        : base("view", database)
    {
        if (engine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        if (viewProperties == null)
        {
            throw new ArgumentNullException("properties");
        }
        databaseEngine = engine;
        properties = viewProperties;
    }
    public override string Title
    {
        get
        {
            // The title is read from the view's name each time, so a change to the properties
            // shows up in the node.
            return ConnectionOptions.GetName();
        }
    }
    public override Image Icon
    {
        get
        {
            return icon ?? (icon = ResourceImages.GetViewIcon());
        }
    }
    public override EntityBase GetScriptObject()
    {
        return ConnectionOptions;
    }
    public override string GetScriptFor(string scriptKey)
    {
        ViewScriptBuilder builder = new ViewScriptBuilder();
        // An unknown key gives an empty string rather than an exception.
        if (!(scriptKey == CreateViewKey))
        {
            if (!(scriptKey == DropViewKey))
            {
                if (!(scriptKey == FindKey))
                {
                    return string.Empty;
                }
                return builder.CreateScript(ConnectionOptions, ScriptFormat.Find);
            }
            return builder.CreateScript(ConnectionOptions, ScriptFormat.Drop);
        }
        return builder.CreateScript(ConnectionOptions, ScriptFormat.Create);
    }
    protected override ItemCollection3 GetItems()
    {
        ItemCollection3 items = new ItemCollection3();
        items.Add(new OpenItemCommand(Title, ItemType)
        {
            IsDefault = true
        });
        items.Add(new ImportItem());
        // IsLoaded is true for names starting with "system.", e.g. "system.views", and such views
        // get neither the name feature nor the script group.
        if (!IsLoaded)
        {
            items.Add(new DatabaseNameFeature(Title));
            ViewNode.AddScriptItems(items);
        }
        items.Add(new SecurityFeature());
        items.Add(new DisconnectCommand
        {
            BeginGroup = true
        });
        items.Add(new RefreshCommand());
        items.Add(new ExpandFeature
        {
            BeginGroup = true
        });
        FeatureBuilder.AddStandardItems(items, false);
        return items;
    }
    public string DatabaseName
    {
        get
        {
            // Builds the namespace, e.g. database "shop" and view "v" give "shop.v".
            return GetDatabase.Title + "." + Title;
        }
    }
    public ViewProperties ConnectionOptions
    {
        get
        {
            return properties;
        }
    }
    public override bool IsLoaded
    {
        get
        {
            // True only when "system." appears at index 0, compared with the invariant culture.
            return ConnectionOptions.GetName().IndexOf("system.", StringComparison.InvariantCulture) == 0;
        }
    }
    public MongoCollection<BsonDocument> Collection()
    {
        // The view is fetched as a collection, by its title, from the engine.
        return databaseEngine.GetCollection(Title);
    }
    protected override string ComputeTitle()
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Two lines: the view name, then the source it is defined on.
        stringBuilder.AppendLine(string.Format("View: {0}", Title));
        stringBuilder.Append(string.Format("Source table: {0}", ConnectionOptions.ViewOn));
        return stringBuilder.ToString();
    }
    private static void AddScriptItems(ItemCollection3 items)
    {
        // The labels are shell-style names, and the keys route the chosen entry back to
        // GetScriptFor.
        items.Add(new ScriptAsGroup(new ActionContext[]
        {
            new CommandItem(CreateViewKey, "db.createView"),
            new CommandItem(DropViewKey, "db.view.drop"),
            new CommandItem(FindKey, "db.view.find")
        }));
    }
}
