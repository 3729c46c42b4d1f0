/*
 * Tree node for a single MongoDB view, backed by a ViewProperties object and the database engine
 * it belongs to. Its title, read-only state and generated scripts all come from the properties.
 * BuildPath turns the script keys offered by the context menu into text through ViewScriptBuilder.
 */
using System;
using System.Drawing;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver;

// Represents view object
internal class ViewNode : DatabaseItemNode, ICollectionHandle, ITreeNode, IOwned
{
    private readonly ViewProperties properties;
    private readonly IDatabase databaseEngine;

    /// <summary>
    /// These keys are both shown in the script menu and matched in BuildPath, so the two must stay
    /// in step.
    /// </summary>
    private const string CreateScriptKey = "view.create";
    private const string DropScriptKey = "view.drop";
    private const string FindScriptKey = "collection.find";

    /// <summary>
    /// Shared by all view nodes and loaded on first access.
    /// </summary>
    private static Bitmap viewIcon;

    internal ViewNode(IDatabase engine, ViewProperties viewProperties, IDatabaseSession database)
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
        get { return Options.GetName(); }
    }

    public override Image Icon
    {
        get { return viewIcon ?? (viewIcon = IconResources.GetViewIcon()); }
    }

    public override NamedItem GetSettings()
    {
        return Options;
    }

    /// <summary>
    /// An unknown key returns an empty string instead of throwing.
    /// </summary>
    public override string BuildPath(string scriptKey)
    {
        var builder = new ViewScriptBuilder();

        if (scriptKey == CreateScriptKey)
        {
            return builder.BuildScript(Options, PipelineFormat.Create);
        }
        if (scriptKey == DropScriptKey)
        {
            return builder.BuildScript(Options, PipelineFormat.Drop);
        }
        if (scriptKey == FindScriptKey)
        {
            return builder.BuildScript(Options, PipelineFormat.Find);
        }
        return string.Empty;
    }

    /// <summary>
    /// Delete and script-generation entries appear only for views that are not read-only; the other
    /// entries are always present.
    /// </summary>
    protected override InitWindowsMenu BuildMenu()
    {
        var menu = new InitWindowsMenu();

        menu.Add(new OpenItemMenuItem(Title, Tooltip)
        {
            IsEnabled = true
        });
        menu.Add(new NewViewCommand());
        if (!IsReadOnly)
        {
            menu.Add(new DeleteViewsCommand(Title));
            AddScriptMenu(menu);
        }
        menu.Add(new ExportViewDataCommand());
        menu.Add(new DisconnectMenuItem()
        {
            IsVisible = true
        });
        menu.Add(new RefreshMenuItem());
        menu.Add(new NewConnectionCommand()
        {
            IsVisible = true
        });
        MenuEntryFactory.AddStandardMenuItems(menu, false);

        return menu;
    }

    public string CollectionName
    {
        // Joins the owning database's title and the view title, so "shop" and "activeOrders" give
        // "shop.activeOrders".
        get { return Owner().Title + "." + Title; }
    }
    public ViewProperties Options
    {
        get { return properties; }
    }
    public override bool IsReadOnly
    {
        // True only when the name starts with "system.", as in "system.views"; a name that
        // contains it further along stays editable.
        get { return Options.GetName().IndexOf("system.", StringComparison.InvariantCulture) == 0; }
    }
    public MongoCollection<BsonDocument> GetCollection()
    {
        // Looks the view up by its title, which is the view name.
        return databaseEngine.GetCollection(Title);
    }
    /// <summary>
    /// Gives two lines, the view title and the source table, and the second has no trailing line
    /// break.
    /// </summary>
    protected override string ComputeDisplayName()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.AppendLine(string.Format("View: {0}", Title));
        stringBuilder.Append(string.Format("Source table: {0}", Options.GetSourceTable()));
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Each command's key matches one that BuildPath checks.
    /// </summary>
    private static void AddScriptMenu(InitWindowsMenu menu)
    {
        menu.Add(new GenerateCommandMenuItem(new MenuCommand[]
        {
            new ScriptItemAsCommand(CreateScriptKey, "db.createView"),
            new ScriptItemAsCommand(DropScriptKey, "db.view.drop"),
            new ScriptItemAsCommand(FindScriptKey, "db.view.find")
        }));
    }
}
