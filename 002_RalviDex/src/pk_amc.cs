/*
 * Holds small value and service holders together with the jobs behind several editing pages.
 * SubscriptionRegistry keeps at most one editor per grid view in a static map, and each editor
 * removes itself when its release callback fires. ExportJob builds a ScriptDocument from its
 * observable title, selection, footer and status fields. It either writes that document as script
 * text to a sink or creates it through the storage service, and it locks its stages while the
 * title and selection are both empty. FileImporter collects paths from an explicit list or a
 * directory search and imports each one through the database entry on a toolbar runner.
 * DocumentSink turns a ScriptDocument into BSON and runs it on a store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The constructor takes its arguments in the order host, timeout, port. Only the host is
/// validated. GetDisplayValue returns the host and GetCount returns the send/receive timeout.
/// </summary>
internal sealed class ISortable
{
    private string host;
    private int port;
    private int sendReceiveTimeout;

    public ISortable(string host, int timeout, int port)
    {
        // A null or empty host is rejected here. Timeout and port are stored as given, with no
        // range check.
        if (string.IsNullOrEmpty(host))
            throw new ArgumentException("Argument [host] must be set.", nameof(host));
        SetHost(host);
        SetSendReceiveTimeout(timeout);
        SetPort(port);
    }

    public string GetDisplayValue()
    {
        return this.host;
    }
    private void SetHost(string host)
    {
        this.host = host;
    }
    public int GetPort()
    {
        return this.port;
    }
    private void SetPort(int port)
    {
        this.port = port;
    }
    public int GetCount()
    {
        return this.sendReceiveTimeout;
    }
    private void SetSendReceiveTimeout(int timeout)
    {
        this.sendReceiveTimeout = timeout;
    }
}



/// <summary>
/// Keeps the registry passed in and rejects null. Nothing else in this class reads it.
/// </summary>
internal sealed class ConnectionHolder
{
    private readonly IConverterRegistry registry;

    public ConnectionHolder(IConverterRegistry manager)
    {
        if (manager == null)
            throw new ArgumentNullException(nameof(manager));
        this.registry = manager;
    }
}

internal sealed class SessionHolder
{
    private readonly IConverterRegistry registry;

    public SessionHolder(IConverterRegistry manager)
    {
        if (manager == null)
            throw new ArgumentNullException(nameof(manager));
        this.registry = manager;
    }
}

internal sealed class StoreException : Exception
{
    public StoreException(string message) : base(message)
    {
    }
}

internal sealed class SubscriptionRegistry : SubscriptionBase
{
    /// <summary>
    /// The registry is used to resolve a new editor for each view that does not have one yet.
    /// </summary>
    private readonly IConverterRegistry registry;
    private readonly IDocumentTree documentTree;

    public SubscriptionRegistry(IConverterRegistry manager, IDocumentTree form)
    {
        if (manager == null)
            throw new ArgumentNullException(nameof(manager));
        if (form == null)
            throw new ArgumentNullException(nameof(form));
        this.registry = manager;
        this.documentTree = form;
    }

    /// <summary>
    /// One editor per view: an editor already open for it is brought forward; otherwise a new one
    /// is resolved, loaded with the view, shown and tracked until it is released.
    /// </summary>
    public void Save(IGridNodeView view)
    {
        IDataNode existing;
        // A view that already has an editor gets that same editor brought forward. The method
        // returns before resolving a second one, which also keeps Register's Dictionary.Add from
        // throwing on a duplicate key.
        if (views.TryGetValue(view, out existing))
        {
            this.documentTree.SetParentNode(existing);
            return;
        }
        IRoleEditorView editor = this.registry.Resolve<IRoleEditorView>();
        editor.Load(view);
        this.documentTree.SetParentNode(editor);
        // Registration happens only after the editor is loaded and shown, so the map holds only
        // editors that have been placed in the tree.
        Register(view, editor);
    }
    /// <summary>
    /// The map is static, so every SubscriptionRegistry instance shares it. A view that was opened
    /// through one instance is found by all of them.
    /// </summary>
    private static readonly Dictionary<IGridNodeView, IDataNode> views = new Dictionary<IGridNodeView, IDataNode>();

    private static void OnViewReleased(IDataNode a)
    {
        // Detaches the release handler so a later notification from the same editor cannot run
        // this removal again.
        a.RemoveValidation(new ViewHandler(OnViewReleased));
        foreach (KeyValuePair<IGridNodeView, IDataNode> item in views)
        {
            if (item.Value == a)
            {
                // The loop breaks right after Remove because changing a Dictionary while it is
                // being enumerated makes the next MoveNext throw. Only the first entry that maps
                // to this editor is removed.
                views.Remove(item.Key);
                break;
            }
        }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if the view is already registered. Callers must
    /// check for an existing entry first, as Save does.
    /// </summary>
    internal static void Register(IGridNodeView newId, IRoleEditorView a)
    {
        views.Add(newId, a);
        a.AddValidation(new ViewHandler(OnViewReleased));
    }
}

internal sealed class DefaultPlugin : NamedItem3
{
	public DefaultPlugin() : base("")
	{
	}
}

internal sealed class ServiceHolder
{
    private readonly IConverterRegistry registry;

    public ServiceHolder(IConverterRegistry manager)
    {
        this.registry = manager ?? throw new ArgumentNullException(nameof(manager));
    }
}

internal sealed class ExportJob : StatefulBase, IJob, IPageActions
{
    private readonly StateNotifier entries;
    private readonly TextObservable title;
    private ObservableValues selection;
    private readonly TextObservable footer;
    private readonly IColumnInfo status;

    private IDocumentEntry database;
    private readonly IStorageService storageService;
    private readonly IDocumentCollectionEditor collectionEditor;
    private readonly IErrorLogger2 errorLogger;
    private readonly IPlainTextSink textSink;
    /// <summary>
    /// All four services are required, and each null argument throws before any field is set.
    /// </summary>
    public ExportJob(IStorageService databaseManager, IDocumentCollectionEditor mongoDBConnectionManager, IErrorLogger2 logManager, IPlainTextSink applicationConfigurationManager)
    {
        if (databaseManager == null)
            throw new ArgumentNullException(nameof(databaseManager));
        if (mongoDBConnectionManager == null)
            throw new ArgumentNullException(nameof(mongoDBConnectionManager));
        if (logManager == null)
            throw new ArgumentNullException(nameof(logManager));
        if (applicationConfigurationManager == null)
            throw new ArgumentNullException(nameof(applicationConfigurationManager));

        this.storageService = databaseManager;
        this.collectionEditor = mongoDBConnectionManager;
        this.errorLogger = logManager;
        this.textSink = applicationConfigurationManager;

        // The notifier's action builds the document from the current field values, renders it as
        // script text for the Create operation and writes it to the text sink. Any failure,
        // including a footer that does not parse as an array, is shown through the error logger
        // and not thrown.
        this.entries = new StateNotifier(() =>
        {
            try
            {
                ScriptDocument c = CreateDocument();

                IndexCommandBuilder jsonHandler = new IndexCommandBuilder();
                string jsonCode = jsonHandler.ToScript(c, PageOperation.Create);

                this.textSink.WriteText(jsonCode);
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(ex);
            }
        });
        this.title = new TextObservable();

        // Title edits re-run UpdateState. The selection handler is attached later, in AddEntry,
        // because the selection does not exist until then.
        this.GetTitle().AddChangedHandler(this.OnTitleChanged);

        this.footer = new TextObservable();
        this.status = new ProfileSettings();
    }
    
    /// <summary>
    /// This must run before CreateDocument or ApplyChanges. It stores the database entry and
    /// creates the selection, and both of those methods depend on them.
    /// </summary>
    public void AddEntry(IDocumentEntry database, string collectionName)
    {
        this.database = database;

        // Seeds the title with a name generated by the database's functions from the base
        // "command".
        this.GetTitle().SetValue(database.GetFunctions().GenerateUniqueName("command", true));
        // The selection starts at the given collection name and offers the names of all documents
        // in the database.
        this.SetSelection(new ObservableValues(collectionName, database.GetDocuments().GetNames()));

        this.GetSelection().AddChangedHandler(this.OnSelectionChanged);
        // The footer text is later parsed as an array by CreateDocument, so whatever is in this
        // field at build time must be valid array text.
        this.GetFooter().SetValue("** This field is only used for filtering the items - all documents are migrated anyway**");
        this.GetStatus().AddSequenceItem(new ClientOptions());

        // UpdateState runs first so that the lock state is correct before NotifyIfReady announces
        // the page.
        this.UpdateState();
        this.NotifyIfReady();
    }
    public override void ApplyChanges()
    {
        try
        {
            ScriptDocument view = this.CreateDocument();
            // The storage service creates the function in the stored database. The returned handle
            // is then marked selected in the collection editor before the load completes. A
            // failure at any step is shown by the logger, and CompleteLoad is skipped.
            ICollectionHandle dbs = this.storageService.CreateFunction(this.database, view);

            this.collectionEditor.SetDocumentSelected(dbs, true);
            this.CompleteLoad();
        }
        catch (Exception ex)
        {
            this.errorLogger.ShowError(ex);
        }
    }
    protected override bool CanRefresh()
    {
        return true;
    }
    protected override void ResetStages()
    {
        base.ResetStages();
        this.GetEntries().Deactivate();
        this.GetTitle().Deactivate();
        this.GetFooter().Deactivate();
        this.GetSelection().Deactivate();
        this.GetStatus().IsSequenceActive();
    }

    
    private void UpdateState()
    {
        // Locks only when the title is empty, the selection exists, and the selection is empty.
        // For example, an empty title with "orders" selected leaves both stages unlocked, and so
        // does a filled title with an empty selection.
        bool a = !this.GetTitle().HasText() && this.GetSelection() != null && !this.GetSelection().HasText();
        this.PrimaryStage().SetLocked(a);
        this.GetEntries().SetLocked(a);
    }

    /// <summary>
    /// Maps the title to the document name, the selection to its title, the parsed footer to its
    /// values, and the status sequence item to its parameters.
    /// </summary>
    private ScriptDocument CreateDocument()
    {

        ScriptDocument viewSettings = new ScriptDocument();

        viewSettings.SetName(this.GetTitle().GetValue());
        viewSettings.SetTitle(this.GetSelection().GetValue());
        viewSettings.SetValues(BsonConverter.ParseArray(this.GetFooter().GetValue()));
        viewSettings.SetParameters(this.GetStatus().GetSequenceItem());

        return viewSettings;
    }

    public StateNotifier GetEntries()
    {
        return this.entries;
    }
    public TextObservable GetTitle()
    {
        return this.title;
    }

    public ObservableValues GetSelection()
    {
        return this.selection;
    }

    private void SetSelection(ObservableValues value)
    {
        this.selection = value;
    }

    public TextObservable GetFooter()
    {
        return this.footer;
    }

    public IColumnInfo GetStatus()
    {
        return this.status;
    }

    private void OnTitleChanged(string value)
    {
        UpdateState();
    }
    private void OnSelectionChanged(string value)
    {
        UpdateState();
    }
}

/// <summary>
/// All three parts are required to be non-null, and collection defaults to empty. GetTemplate
/// returns the server, GetPath the database, and GetSuffix the collection.
/// </summary>
internal sealed class TemplateInfo
{
    private readonly string server;
    private readonly string database;
    private readonly string collection;

    internal TemplateInfo(string server,
                 string database,
                 string collection = "")
    {
        if (server == null)
            throw new ArgumentNullException(nameof(server));
        if (database == null)
            throw new ArgumentNullException(nameof(database));
        if (collection == null)
            throw new ArgumentNullException(nameof(collection));
            
        this.server = server;
        this.database = database;
        this.collection = collection;
    }

    internal string GetTemplate()
    {
        return this.server;
    }
    internal string GetPath()
    {
        return this.database;
    }
    internal string GetSuffix()
    {
        return this.collection;
    }
}



internal sealed class DeleteAction : MenuNode
{
    private readonly string collectionName;

    internal DeleteAction(string collectionName) : base("Collection")
    {
        this.collectionName = collectionName;
    }

    public override Image GetImage()
    { return ImageResources7.LoadBitmap25(); }
    /// <summary>
    /// For collectionName "users" the result is "[users] collection will be deleted.".
    /// </summary>
    public override string Title()
    {
        return "[" + this.collectionName + "] collection will be deleted.";
    }
    public override KeyCommand Shortcut()
    { return KeyCommand.Del; }
}



/// <summary>
/// Either imports an explicit list of paths or searches a directory with a pattern. Each file is
/// written through the database entry into the collection named by GetName, and the id of each
/// created item is collected.
/// </summary>
internal sealed class FileImporter : StatefulBase, IImportJob, IPageActions
{
    private ImportMode mode;
    private string name;
    private string directory;
    private string searchPattern;
    private BoolSetting useFileName;

    private readonly IErrorLogger2 logger;
    private readonly IPageTextWriter textWriter;
    private readonly IEntryFactory entryFactory;
    private IDocumentEntry database;
    /// <summary>
    /// Preferred target collection. CanRefresh uses it in place of the first available name when it
    /// is non-empty.
    /// </summary>
    private string tempCollection;

    private readonly System.Collections.Generic.List<string> paths;
    private readonly System.Collections.Generic.List<string> collectionNames;
    private readonly System.Collections.Generic.List<MongoDB.Bson.BsonObjectId> objectIds;


    public FileImporter(IErrorLogger2 logManager, IPageTextWriter toolService, IEntryFactory guiService)
    {
        if (logManager == null)
            throw new ArgumentNullException(nameof(logManager));
        if (toolService == null)
            throw new ArgumentNullException(nameof(toolService));
        if (guiService == null)
            throw new ArgumentNullException(nameof(guiService));

        this.logger = logManager;
        this.textWriter = toolService;
        this.entryFactory = guiService;

        this.collectionNames = new System.Collections.Generic.List<string>();
        this.paths = new System.Collections.Generic.List<string>();
        this.objectIds = new System.Collections.Generic.List<MongoDB.Bson.BsonObjectId>();

        // Defaults are list mode, the process's current directory, the pattern "*.*", and a fresh
        // file-name setting.
        this.SetIndexOptions(ImportMode.DirectoryItems);
        this.SetNamespace(System.IO.Directory.GetCurrentDirectory());
        this.SetOwner("*.*");
        this.SetDocument(new BoolSetting());
    }
    public override void ApplyChanges()
    {
        ImportContext progressInfo = new ImportContext();
        progressInfo.owner = this;

        IToolbarView progressWindow = this.entryFactory.CreateToolbar();
        progressWindow.SetEnabled(true);
        progressWindow.SetChecked(true);

        // Ids from an earlier run are cleared so GetObjectIds reports only this run.
        this.objectIds.Clear();
        progressInfo.errorMessage = String.Empty;
        progressWindow.Bind(new ClickHandler3(progressInfo.ImportFiles));

        // The message is checked right after Bind returns. It is reported only if ImportFiles has
        // set it by that point.
        if (progressInfo.errorMessage != string.Empty)
            this.logger.ShowError(progressInfo.errorMessage);

        this.CompleteLoad();
    }
    protected override bool CanRefresh()
    {
        // Rebuilds the list of names from the current database bindings. AddField must have set
        // the database first because it is dereferenced here.
        this.collectionNames.Clear();

        foreach (BindingNode c in this.database.GetBindings())
            this.collectionNames.Add(c.GetDocumentRoot().GetName());

        // With no bindings, a single placeholder entry keeps index 0 valid for the name choice
        // below.
        if (this.collectionNames.Count == 0)
            this.collectionNames.Add("No temp collection found");

        // For example, if tempCollection is "temp1", the name becomes "temp1". If it is empty, the
        // name becomes the first binding's name, or the placeholder when there are no bindings.
        this.SetName(this.tempCollection != String.Empty ? this.tempCollection : this.collectionNames[0]);

        return true;
    }
    /// <summary>
    /// Both arguments are required to be non-null. NotifyIfReady runs only after both are stored.
    /// </summary>
    public void AddField(IDocumentEntry database, string tempCollection)
    {
        this.database = database ?? throw new ArgumentNullException(nameof(database));

        this.tempCollection = tempCollection ?? throw new ArgumentNullException(nameof(tempCollection));

        this.NotifyIfReady();
    }
    /// <summary>
    /// For example, list mode with zero paths gives false. Search mode gives true once the name,
    /// directory and pattern are all non-empty.
    /// </summary>
    public bool IsUnique()
    {
        return this.GetName() != string.Empty &&
               (
                   (this.GetIndexOptions() == ImportMode.DirectoryItems && this.paths.Count > 0) ||
                   (this.GetIndexOptions() == ImportMode.FileSystem && this.GetNamespace() != String.Empty && this.GetOwner() != String.Empty)
               );
    }
    protected override void ResetStages()
    {
        base.ResetStages();
        this.GetDocument().Deactivate();
    }

    public ImportMode GetIndexOptions()
    {
        return this.mode;
    }
    public void SetIndexOptions(ImportMode mode)
    {
        this.mode = mode;
    }
    public System.Collections.Generic.IEnumerable<string> GetCollationFields()
    {
        return this.paths;
    }
    /// <summary>
    /// Copies into the existing list, so GetCollationFields keeps returning the same list object. A
    /// null argument makes AddRange throw after the list has already been cleared.
    /// </summary>
    public void SetCollationFields(System.Collections.Generic.IEnumerable<string> paths)
    {
        this.paths.Clear();
        this.paths.AddRange(paths);
    }
    public string GetName()
    {
        return this.name;
    }
    public void SetName(string value)
    {
        this.name = value;
    }
    public string GetNamespace()
    {
        return this.directory;
    }
    public void SetNamespace(string value)
    {
        this.directory = value;
    }
    public string GetOwner()
    {
        return this.searchPattern;
    }
    public void SetOwner(string value)
    {
        this.searchPattern = value;
    }
    public BoolSetting GetDocument()
    {
        return this.useFileName;
    }
    private void SetDocument(BoolSetting value)
    {
        this.useFileName = value;
    }
    public System.Collections.Generic.IEnumerable<string> GetFieldNames()
    {
        return this.collectionNames;
    }
    public System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonObjectId> GetObjectIds()
    {
        return this.objectIds;
    }

    /// <summary>
    /// Retrieves a list of files or directories based on the specified mode.
    /// </summary>
    /// <returns>A list of directories or files based on the current mode.</returns>
    private System.Collections.Generic.List<string> GetFilePaths()
    {
        var result = new System.Collections.Generic.List<string>();

        ImportMode mode = this.GetIndexOptions();

        switch (mode)
        {
            case ImportMode.DirectoryItems:
                result.AddRange(this.GetCollationFields());
                break;
            case ImportMode.FileSystem:
                // Searches only the top level of the directory, so files in subfolders are never
                // imported.
                string[] files = System.IO.Directory.GetFiles(this.GetNamespace(), this.GetOwner(), System.IO.SearchOption.TopDirectoryOnly);
                result.AddRange(files);

                break;
            default:
                // Any mode other than the two handled ones is rejected instead of returning an
                // empty list.
                throw new ArgumentOutOfRangeException();
        }

        return result;
    }

    /// <summary>
    /// Carries the importer and an error slot into the runner callback. The nested class can reach
    /// the owner's private database and id list.
    /// </summary>
    private sealed class ImportContext
    {
        public FileImporter owner;
        public string errorMessage;

        public ImportContext() { }

        internal void ImportFiles(IRunner a)
        {
            a.SetFlag("Searching for files...", false);

            System.Collections.Generic.List<string> dirAndFileList = owner.GetFilePaths();

            // An empty path list records a message for ApplyChanges and imports nothing.
            if (dirAndFileList.Count == 0)
            {
                this.errorMessage = "No files found, did you select correct folder?";

                return;
            }

            IRunner progressHelper = a;

            progressHelper.SetFlag($"Found [{dirAndFileList.Count}] files, starting importing...", false);

            foreach (string dirAndFile in dirAndFileList)
            {
                // The runner's flag is checked before each file, so a stop request takes effect
                // between files and never in the middle of one.
                if (a.GetFlag())
                    return;

                try
                {
                    string fileName = System.IO.Path.GetFileName(dirAndFile);

                    // If the setting is true, "docs/report.txt" is stored under "report.txt".
                    // Otherwise it is stored under the full path as given.
                    string documentName = owner.GetDocument().GetValue() ? fileName : dirAndFile;
                    // Path.GetExtension yields the dot form, such as ".txt", which NameResolver
                    // then maps.
                    string fileExtension = NameResolver.Resolve(System.IO.Path.GetExtension(fileName));

                    var objectId = owner.database.CreateIndex(owner.GetName(), dirAndFile, documentName, fileExtension);
                    owner.objectIds.Add(objectId);
                }
                catch (Exception ex)
                {
                    // A failed file is reported through the runner as an error, and the loop moves
                    // on to the next file.
                    a.SetFlag(ex.Message, true);
                }
            }
        }
    }
}


internal sealed class DocumentSink : IPageBinder
{
	private readonly IMongoStore2 store;

	internal DocumentSink(IMongoStore2 helper)
	{
		if (helper == null)
			throw new ArgumentNullException(nameof(helper));

		this.store = helper;
	}

	/// <summary>
	/// Converts the settings to a BsonDocument with the same builder ExportJob uses, then runs that
	/// document on the store.
	/// </summary>
	public void CreateFunction(ScriptDocument settings)
	{
		IndexCommandBuilder converter = new IndexCommandBuilder();
		MongoDB.Bson.BsonDocument a = converter.ToDocument(settings);
		this.store.RunDocument(a);
    }
	public void DropFunction(string mo)
	{
		// Passes the given string to the store together with the fixed command name "Filter".
		this.store.RunCommandString("Filter", mo);
	}
}
