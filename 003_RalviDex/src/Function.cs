/*
 * Supplies the tree node and settings object for one stored server-side function.
 * FunctionScriptNode takes a FunctionProperties at construction and keeps it for its whole life.
 * Its title, settings and script output are all read from that one instance. The context menu's
 * Execute entry carries the key "executefunction", and BuildPath turns that key into shell text
 * that loads server scripts and calls the function by title.
 */
using System.Drawing;

internal class FunctionScriptNode : DatabaseItemNode, IDocumentRef, ITreeNode, IOwned
{
    #region Fields

    private readonly FunctionProperties _properties;
    private const string CONST_EXECUTEFUNCTION = "executefunction";
    /// <summary>
    /// Shared by every instance and created on the first read of Icon, so the icon resource is
    /// fetched once per process.
    /// </summary>
    private static Bitmap mIconFunction;

    #endregion

    #region Constructor

    internal FunctionScriptNode(FunctionProperties properties, IMongoRepository connection)
        : base("function", connection)
    {
        // Title, Target and GetSettings all read this instance, so a null here would only fail
        // later.
        if (properties == null) throw new System.ArgumentNullException("properties");
        _properties = properties;
    }

    #endregion

    #region IDocumentRef Members

    public void SetDocument(FunctionProperties properties)
    {
        // Copies into the existing instance rather than replacing it, so anything already holding
        // Target or GetSettings() sees the new values.
        _properties.CopyFrom(properties);
    }

    #endregion

    public FunctionProperties Target { get { return _properties; } }
    public override string Title { get { return _properties.GetName(); } }
    public override Image Icon { get { return mIconFunction ?? (mIconFunction = IconResources.GetFunctionBlueIcon()); } }

    public override NamedItem GetSettings()
    {
        return _properties;
    }

    protected override InitWindowsMenu BuildMenu()
    {
        var res = new InitWindowsMenu();

        res.Add(new CreateFunctionCommand());
        res.Add(new EditFunctionCommand(Title) { IsEnabled = true });
        res.Add(new DeleteFunctionsCommand(Title));

        // Adds a submenu whose Execute command uses CONST_EXECUTEFUNCTION, the only key BuildPath
        // answers.
        AddScripts(res);

        res.Add(new DisconnectMenuItem { IsVisible = true });
        res.Add(new RefreshMenuItem());
        res.Add(new NewConnectionCommand { IsVisible = true });
        res.Add(new ShellTool2 { IsVisible = true });
        res.Add(new FileManagerTool());
        res.Add(new MapReduceEditorTool());

        return res;
    }

    public override string BuildPath(string type)
    {
        // For a function titled "sum" this returns "db.loadServerScripts()", a CRLF, then "sum()";
        // any other type gives an empty string.
        if (type == CONST_EXECUTEFUNCTION)
        {
            return string.Format("db.loadServerScripts()\r\n{0}()", Title);
        }
        return string.Empty;
    }

    #region Methods

    private static void AddScripts(InitWindowsMenu menu)
    {
        menu.Add(new GenerateCommandMenuItem(new MenuCommand[] { new ScriptItemAsCommand(CONST_EXECUTEFUNCTION, "Execute") }));
    }

    #endregion
}

internal class FunctionProperties : NamedItem
{
    #region Fields

    private string _functionName;

    #endregion

    #region Constructors

    public FunctionProperties(string name)
        : base(name)
    {
        // Starts as an empty string, not null, so comparisons and copies never see a null name.
        SetFunctionName(string.Empty);
    }

    #endregion

    public override bool IsEqualTo(NamedItem properties)
    {
        // A hard cast: passing a NamedItem of another type throws InvalidCastException instead of
        // returning false.
        var prop = (FunctionProperties)properties;
        return base.IsEqualTo(properties) && GetFunctionName() == prop.GetFunctionName();
    }

    public override void CopyFrom(NamedItem properties)
    {
        base.CopyFrom(properties);
        var prop = (FunctionProperties)properties;

        // Runs after base.CopyFrom, so both the inherited fields and the function name end up
        // equal to the source.
        SetFunctionName(prop.GetFunctionName());
    }

    #region Methods

    internal string GetFunctionName()
    {
        return _functionName;
    }

    internal void SetFunctionName(string functionName)
    {
        _functionName = functionName;
    }

    #endregion
}
