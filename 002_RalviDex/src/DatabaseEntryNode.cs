#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using MongoDB.Bson;
using MongoDB.Driver;

#endregion

/// <summary>
/// Tree node for one database of a server node. Each child kind has a folder node and a parallel
/// name list, and every add or remove touches both so name lookups match what the tree shows.
/// </summary>
internal sealed class DatabaseEntryNode: CachedNodeBase, IDocumentEntry, INodeBase, Account, IFieldProvider, IIndexProvider
{
	private string name;

	private bool isOpen;

	private readonly NamedReference reference;

	private readonly IUserStore server;

	private readonly bool showSystemItems;

	private readonly bool sortLists;

	private readonly bool expandDocuments;

	private IPageDetails details;

	private IMongoStore2 store;

	private CollectionLoader loader;

	private SchemaLoader refreshTask;

	private readonly RootItem documentFolder;

	private readonly NamedItemCollection2<IUserEditor> documents;

	private readonly IconPageItem bindingFolder;

	private readonly NamedItemCollection2<BindingNode> bindings;

	private readonly FeatureModule triggerFolder;

	private readonly NamedItemCollection2<IFolderView> triggers;

	private readonly DefaultToolPalette viewFolder;

	private readonly NamedItemCollection2<IGridNodeView> views;

	private readonly PipelineNode ruleFolder;

	private readonly NamedItemCollection2<IBindable6> rules;

	private readonly ProviderNode functionFolder;

	private readonly NamedItemCollection2<ICollectionHandle> functions;

	private static Bitmap openImage;

	private static Bitmap closedImage;

	/// <summary>
	/// option1 shows system collections and functions, option2 sorts the loaded lists, option3
	/// expands the documents folder when it is attached.
	/// </summary>
	internal DatabaseEntryNode(NamedReference databaseReference, IUserStore owner, bool option1, bool option2, bool option3)
		: base(StringLookup.GetString(-1399677319))
	{
		reference = databaseReference ?? throw new ArgumentNullException(nameof(databaseReference));
		server = owner ?? throw new ArgumentNullException(nameof(owner));
		showSystemItems = option1;
		sortLists = option2;
		expandDocuments = option3;
		documentFolder = new RootItem(this);
		documents = new NamedItemCollection2<IUserEditor>();
		bindingFolder = new IconPageItem(this);
		bindings = new NamedItemCollection2<BindingNode>();
		triggerFolder = new FeatureModule(this);
		triggers = new NamedItemCollection2<IFolderView>();
		viewFolder = new DefaultToolPalette(this);
		views = new NamedItemCollection2<IGridNodeView>();
		ruleFolder = new PipelineNode(this);
		rules = new NamedItemCollection2<IBindable6>();
		functionFolder = new ProviderNode(this);
		functions = new NamedItemCollection2<ICollectionHandle>();
		UpdateState();
	}

	/// <summary>
	/// Each call makes a new loader; SetCredential accepts only the latest one.
	/// </summary>
	IRetryPolicy Account.GetCredential()
	{
		loader = new CollectionLoader(server.GetConnection().Options, name, sortLists);
		return loader;
	}

	/// <summary>
	/// Requires a completed connection. All folders and lists are emptied before the state is
	/// recomputed.
	/// </summary>
	void Account.Reset()
	{
		if (details.IsRequired()) {
			details.Hide();
		}
		details = null;
		store = null;
		documentFolder.Expand();
		documents.ClearItems();
		bindingFolder.Expand();
		bindings.ClearItems();
		triggerFolder.Expand();
		triggers.ClearItems();
		viewFolder.Expand();
		views.ClearItems();
		ruleFolder.Expand();
		rules.ClearItems();
		functionFolder.Expand();
		functions.ClearItems();
		Expand();
		UpdateState();
	}

	void Account.SetCredential(IRetryPolicy policy)
	{
		// Results from any loader other than the latest one are dropped.
		if (policy != loader) {
			return;
		}
		details = loader.GetSession();
		store = loader.GetCollection();
		UpdateState();
		if (!isOpen) {
			return;
		}
		// A system database gets only the triggers folder.
		if (!IsSystemCollection()) {
			documentFolder.SetSelected(expandDocuments);
			AddChild(documentFolder);
			foreach (CollectionOptions3 options in loader.GetTagItems()) {
				AddDocumentNode(new MongoCollectionStore(store, options, this));
			}
			AddChild(bindingFolder);
			foreach (ScriptBuilder builder in loader.GetDetailItems()) {
				AddBindingNode(builder);
			}
			AddChild(ruleFolder);
			foreach (TaggedItem item in loader.GetLinkItems()) {
				AddRuleNode(item);
			}
			if (AreFunctionsSupported()) {
				AddChild(functionFolder);
				foreach (ScriptDocument script in loader.GetRuleItems()) {
					AddFunctionNode(new CollectionNode3(store, script, this));
				}
			}
		}
		AddChild(triggerFolder);
		foreach (DocumentBase document in loader.GetIndexItems()) {
			AddTriggerNode(document);
		}
		if (AreViewsSupported() && !IsSystemCollection()) {
			AddChild(viewFolder);
			foreach (RoleDocument role in loader.GetViewItems()) {
				AddViewNode(role);
			}
		}
	}

	[SpecialName]
	public bool IsEnabled()
	{
		return isOpen;
	}

	[SpecialName]
	public bool IsValid()
	{
		return loader != null && loader.CanRetry();
	}

	/// <summary>
	/// The loader is kept so GetChanges can tell its own registry apart.
	/// </summary>
	IRegistry IFieldProvider.GetRegistry()
	{
		refreshTask = new SchemaLoader(store, sortLists);
		return refreshTask;
	}

	IEnumerable<Change> IFieldProvider.GetChanges(IRegistry registry)
	{
		List<Change> changes = new List<Change>();
		if (registry != refreshTask) {
			return changes;
		}
		changes.AddRange(documents.SynchronizeWith(refreshTask.GetTables(), documentFolder, CreateDocumentNode));
		changes.AddRange(bindings.SynchronizeWith(refreshTask.GetViews(), bindingFolder, AddBindingNode));
		changes.AddRange(triggers.SynchronizeWith(refreshTask.GetIndexes(), triggerFolder, AddTriggerNode));
		changes.AddRange(views.SynchronizeWith(refreshTask.GetUsers(), viewFolder, AddViewNode));
		changes.AddRange(rules.SynchronizeWith(refreshTask.GetScripts(), ruleFolder, AddRuleNode));
		changes.AddRange(functions.SynchronizeWith(refreshTask.GetFeatures(), functionFolder, CreateFunctionNode));
		return changes;
	}

	public IEnumerable<ElementDescriptor> GetIndexes()
	{
		List<ElementDescriptor> descriptors = new List<ElementDescriptor>();
		if (!isOpen) {
			return descriptors;
		}
		foreach (BsonElement element in GetStats()) {
			descriptors.Add(new ElementDescriptor(element.Name, element.Value.ToString(), StringLookup.GetString(-1399657130)));
		}
		return descriptors;
	}

	public BsonDocument RunCommand(BsonDocument command)
	{
		return store.RunDocument(command);
	}

	public BsonDocument GetStats()
	{
		return store.GetStats();
	}

	/// <summary>
	/// Creates the collection on the server with the given options and, when items is given, the
	/// same indexes. The node is returned but not attached; AttachDocument adds it.
	/// </summary>
	public IUserEditor RegisterDocument(CollectionOptions3 options, NamedItemCollection2<IDatabaseAware> items)
	{
		store.RunDocument(BuildCreateCommand(options));
		if (items != null) {
			IndexCreator creator = new IndexCreator(store);
			foreach (IDatabaseAware item in items) {
				creator.Import(options.GetName(), item.GetSource());
			}
		}
		return new MongoCollectionStore(store, options, this);
	}

	/// <summary>
	/// Removes the node from the tree and list only; nothing is sent to the server.
	/// </summary>
	public void RemoveDocumentEntry(IUserEditor editor)
	{
		documentFolder.RemoveChild(editor);
		documents.RemoveItem(editor);
	}

	/// <summary>
	/// The server drop runs first, so a failure leaves the tree as it was.
	/// </summary>
	public void DropDocument(IUserEditor editor)
	{
		store.DropCollection(editor.GetTooltip());
		RemoveDocumentEntry(editor);
	}

	/// <summary>
	/// Adds a node for a collection that already exists on the server.
	/// </summary>
	public IUserEditor CreateDocument(CollectionOptions3 options)
	{
		return CreateDocumentNode(options);
	}

	public void AttachDocument(IUserEditor editor)
	{
		AddDocumentNode(editor);
	}

	public IMongoCollection<T> GetCollection<T>(string collectionName)
	{
		return store.GetCollection<T>(collectionName);
	}

	/// <summary>
	/// The server rename runs first, so if it throws the node keeps its name.
	/// </summary>
	public void RenameDocument(IUserEditor editor, string newName, bool overwrite)
	{
		BsonDocument command = new BsonDocument {
			{ "renameCollection", editor.GetUserName() },
			{ "to", name + StringLookup.GetString(-1399670158) + newName },
			{ "dropTarget", overwrite }
		};
		server.RunAdminCommand(command);
		editor.GetConnection().SetName(newName);
	}

	/// <summary>
	/// The node's options change only after the server accepts the change.
	/// </summary>
	public void UpdateDocumentOptions(IUserEditor editor, BsonDocument validator, ValidationMode mode, LogLevel3 level)
	{
		BsonDocument command = new BsonDocument {
			{ "collMod", editor.GetTooltip() },
			{ "validator", validator ?? new BsonDocument() },
			{ "validationLevel", LevelConverter.GetLevelName(mode) },
			{ "validationAction", SeverityLabels.SeverityToLabel(level) }
		};
		store.RunDocument(command);
		CollectionOptions3 options = editor.GetConnection();
		options.SetValidator(validator);
		options.SetValidationLevel(mode);
		options.SetValidationAction(level);
	}

	public ICollectionHandle CreateFunction(ScriptDocument script)
	{
		DocumentSink sink = new DocumentSink(store);
		sink.CreateFunction(script);
		return CreateFunctionNode(script);
	}

	/// <summary>
	/// The server drop runs before the node is removed; a failure leaves the tree as it was.
	/// </summary>
	public void DropFunction(ICollectionHandle function)
	{
		store.DropCollection(function.GetTooltip());
		functionFolder.RemoveChild(function);
		functions.RemoveItem(function);
	}

	public void DeleteFile(string collectionName, BsonValue id)
	{
		store.SetValue(collectionName, id);
	}

	public void DownloadFile(string collectionName, BsonValue id, Stream destination)
	{
		store.UploadFile(collectionName, id, destination);
	}

	public BsonObjectId CreateIndex(string collection, string path, string collectionName, string oid)
	{
		return store.InsertRecord(collection, path, collectionName, oid);
	}

	public IEnumerable<BsonDocument> FindMany(string collectionName)
	{
		// Results are fetched from the server as the caller iterates.
		return store.GetCollection(collectionName).Find(FilterFactory.Empty()).ToEnumerable(new CancellationToken());
	}

	/// <summary>
	/// An empty query matches every document and an empty sort keeps server order; skip and limit
	/// apply only when positive.
	/// </summary>
	public async Task<IEnumerable<BsonDocument>> FindMany(string collectionName, BsonDocument query, BsonDocument sortBy, int skip, int limit, CancellationToken cancel)
	{
		IMongoCollection<BsonDocument> collection = store.GetCollection(collectionName);
		IFindFluent<BsonDocument, BsonDocument> find = query != null && query.ElementCount != 0
			? collection.Find(FilterFactory.FromDocument(query))
			: collection.Find(FilterFactory.Empty());
		if (sortBy != null && sortBy.ElementCount != 0) {
			find = find.Sort(sortBy);
		}
		if (skip > 0) {
			find = find.Skip(skip);
		}
		if (limit > 0) {
			find = find.Limit(limit);
		}
		IAsyncCursor<BsonDocument> cursor = await find.ToCursorAsync(cancel);
		return cursor.ToEnumerable(new CancellationToken());
	}

	public BsonDocument GetBsonDocument(string collectionName, BsonObjectId id)
	{
		return store.GetCollection(collectionName).Find(FilterFactory.ById(id)).FirstOrDefault(new CancellationToken());
	}

	/// <summary>
	/// Each server command runs before the tree changes, so a throw leaves the tree untouched.
	/// </summary>
	public IFolderView CreateRelation(DocumentBase document)
	{
		BsonChangeHandler handler = new BsonChangeHandler(store);
		handler.ApplyFilter(document);
		return AddTriggerNode(document);
	}

	public void DeleteRelation(IFolderView view)
	{
		BsonChangeHandler handler = new BsonChangeHandler(store);
		handler.ExcludeItem(view);
		triggerFolder.RemoveChild(view);
		triggers.RemoveItem(view);
	}

	public void UpdateRelation(IFolderView view, DocumentBase document)
	{
		BsonChangeHandler handler = new BsonChangeHandler(store);
		handler.ApplyItemFilter(view, document);
		view.SetRootNode(document);
	}

	public IFolderView FindRelation(string relationName)
	{
		return triggers.FindByName(relationName);
	}

	public IBindable6 CreateRule(TaggedItem item)
	{
		MongoDocumentWriter writer = new MongoDocumentWriter(store);
		writer.AddHandler(item);
		return AddRuleNode(item);
	}

	public void DropRule(IBindable6 rule)
	{
		MongoDocumentWriter writer = new MongoDocumentWriter(store);
		writer.Handle(rule);
		ruleFolder.RemoveChild(rule);
		rules.RemoveItem(rule);
	}

	public void UpdateRule(IBindable6 rule, TaggedItem item)
	{
		MongoDocumentWriter writer = new MongoDocumentWriter(store);
		writer.HandleWith(rule, item);
		rule.Bind(item);
	}

	public IGridNodeView CreateView(RoleDocument document)
	{
		DocumentWriter writer = new DocumentWriter(store);
		writer.ShowDialog(document, null);
		return AddViewNode(document);
	}

	public void UpdateView(IGridNodeView view, RoleDocument document)
	{
		DocumentWriter writer = new DocumentWriter(store);
		writer.ShowGridDialogWithNode(view, document, null);
		view.SetRootNode(document);
	}

	public void DropView(IGridNodeView view)
	{
		DocumentWriter writer = new DocumentWriter(store);
		writer.ShowGridDialog(view, null);
		viewFolder.RemoveChild(view);
		views.RemoveItem(view);
	}

	public IGridNodeView FindView(string viewName)
	{
		return views.FindByName(viewName);
	}

	/// <summary>
	/// Registers the binding in the tree only; its name must be unused.
	/// </summary>
	public BindingNode CreateForeignKey(ScriptBuilder builder)
	{
		if (bindings.FindByName(builder.GetName()) != null) {
			throw new InvalidValueException(builder.GetName());
		}
		return AddBindingNode(builder);
	}

	/// <summary>
	/// Tree-only removal; nothing is sent to the server.
	/// </summary>
	public void DropBinding(BindingNode node)
	{
		bindingFolder.RemoveChild(node);
		bindings.RemoveItem(node);
	}

	public NamedReference GetReference()
	{
		return reference;
	}

	public IUserStore GetClusterSettings()
	{
		return server;
	}

	[SpecialName]
	public bool IsPrivileged()
	{
		return isOpen;
	}

	/// <summary>
	/// UpdateState overwrites this, so a value set here lasts until the next connect or reset.
	/// </summary>
	[SpecialName]
	public void SetPrivileged(bool value)
	{
		isOpen = value;
	}

	[SpecialName]
	public bool IsSystemCollection()
	{
		return TextEscaper.IsDefaultValue(name);
	}

	[SpecialName]
	public NamedItemCollection2<IUserEditor> GetDocuments()
	{
		return documents;
	}

	[SpecialName]
	public NamedItemCollection2<BindingNode> GetBindings()
	{
		return bindings;
	}

	[SpecialName]
	public NamedItemCollection2<IFolderView> GetTriggers()
	{
		return triggers;
	}

	[SpecialName]
	public NamedItemCollection2<IGridNodeView> GetViews()
	{
		return views;
	}

	[SpecialName]
	public NamedItemCollection2<IBindable6> GetRules()
	{
		return rules;
	}

	[SpecialName]
	public NamedItemCollection2<ICollectionHandle> GetFunctions()
	{
		return functions;
	}

	public override EntityBase GetMenu()
	{
		return reference;
	}

	[SpecialName]
	public override string GetTooltip()
	{
		return name;
	}

	[SpecialName]
	public override Image GetImage()
	{
		if (isOpen) {
			return openImage ?? (openImage = ImageResources7.LoadBitmap07());
		}
		return closedImage ?? (closedImage = ImageResources7.LoadBitmap06());
	}

	/// <summary>
	/// The stats text costs a server round trip, so it is cached while open.
	/// </summary>
	protected override bool IsCacheEnabled()
	{
		return isOpen;
	}

	protected override string ComputeUncachedName()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine(name);
		if (isOpen) {
			text.AppendLine(documents.GetCount().ToString());
			foreach (BsonElement element in GetStats()) {
				text.AppendLine(element.Name + ": " + element.Value);
			}
		}
		return text.ToString();
	}

	/// <summary>
	/// The order of the Add calls is the menu order; items depend on isOpen and whether this is a
	/// system database.
	/// </summary>
	protected override ItemList GetDataSource()
	{
		ItemList items = new ItemList();
		items.Add(ItemFactory.CreateConditionalItem(isOpen, true, true));
		if (isOpen) {
			items.Add(new ImageDescriptor2());
		}
		SecondaryCommand newDatabase = new SecondaryCommand();
		newDatabase.SetSelected(true);
		items.Add(newDatabase);
		if (isOpen) {
			if (!IsSystemCollection()) {
				NewItemAction newDocument = new NewItemAction();
				newDocument.SetSelected(true);
				items.Add(newDocument);
				if (AreFunctionsSupported()) {
					items.Add(new NewItemAction2());
				}
				items.Add(new NewFileCommand2());
				items.Add(new NewItemCommand2());
			}
			items.Add(new NewItemCommand3());
			if (AreViewsSupported() && !IsSystemCollection()) {
				items.Add(new NewShortcutItem());
			}
		}
		// The standard items appear only for an open, non-system database; otherwise the shell
		// item takes their place.
		if (isOpen && !IsSystemCollection()) {
			ItemFactory.AddDefaultItems(items, false);
		} else {
			SaveShortcutItem shell = new SaveShortcutItem();
			shell.SetSelected(true);
			items.Add(shell);
		}
		DefaultLabelRule newConnection = new DefaultLabelRule();
		newConnection.SetSelected(true);
		items.Add(newConnection);
		KeyItemCollection tools = new KeyItemCollection();
		tools.SetSelected(true);
		items.Add(tools);
		tools.GetChildren().Add(ItemFactory.CreateAvcItem());
		if (isOpen) {
			tools.GetChildren().Add(ItemFactory.CreateBruItem());
		}
		return items;
	}

	[SpecialName]
	public override bool IsExpanded()
	{
		// Database nodes always report false here, as the server node does.
		return false;
	}

	/// <summary>
	/// A system database counts as read-only, by the same name test as IsSystemCollection.
	/// </summary>
	[SpecialName]
	public override bool IsVisible()
	{
		return IsSystemCollection();
	}

	private void UpdateState()
	{
		name = reference.GetName();
		// Stays false until a connection exists and reports IsRequired.
		isOpen = details != null && details.IsRequired();
	}

	private bool AreFunctionsSupported()
	{
		return server.GetLogger().IsCodeAtLeast30209();
	}

	private bool AreViewsSupported()
	{
		return server.GetLogger().IsAtLeast2_6();
	}

	/// <summary>
	/// The duplicate check runs before the system filter, so a hidden duplicate still throws. A
	/// filtered node is neither added nor listed.
	/// </summary>
	private void AddDocumentNode(IUserEditor editor)
	{
		if (documents.FindByName(editor.GetTooltip()) != null) {
			throw new InvalidValueException(editor.GetTooltip());
		}
		if (showSystemItems || !editor.IsVisible()) {
			documentFolder.AddChild(editor);
			documents.AddItem(editor);
		}
	}

	private void AddFunctionNode(ICollectionHandle function)
	{
		if (functions.FindByName(function.GetTooltip()) != null) {
			throw new InvalidValueException(function.GetTooltip());
		}
		if (showSystemItems || !function.IsVisible()) {
			functionFolder.AddChild(function);
			functions.AddItem(function);
		}
	}

	/// <summary>
	/// Factories for SynchronizeWith; each adds the new node to its folder and list itself.
	/// </summary>
	private IUserEditor CreateDocumentNode(CollectionOptions3 options)
	{
		MongoCollectionStore node = new MongoCollectionStore(store, options, this);
		AddDocumentNode(node);
		return node;
	}

	private ICollectionHandle CreateFunctionNode(ScriptDocument script)
	{
		CollectionNode3 node = new CollectionNode3(store, script, this);
		AddFunctionNode(node);
		return node;
	}

	private BindingNode AddBindingNode(ScriptBuilder builder)
	{
		PageItemProvider node = new PageItemProvider(builder, this);
		bindingFolder.AddChild(node);
		bindings.AddItem(node);
		return node;
	}

	private IFolderView AddTriggerNode(DocumentBase document)
	{
		ActionMenuItem node = new ActionMenuItem(document, this);
		triggerFolder.AddChild(node);
		triggers.AddItem(node);
		return node;
	}

	private IGridNodeView AddViewNode(RoleDocument role)
	{
		ScriptNode node = new ScriptNode(role, this);
		viewFolder.AddChild(node);
		views.AddItem(node);
		return node;
	}

	private IBindable6 AddRuleNode(TaggedItem item)
	{
		PropertyItem node = new PropertyItem(item, this);
		ruleFolder.AddChild(node);
		rules.AddItem(node);
		return node;
	}

	/// <summary>
	/// The create command: the name first, then only the options that are set.
	/// </summary>
	private static BsonDocument BuildCreateCommand(CollectionOptions3 options)
	{
		BsonDocument command = new BsonDocument("create", options.GetName());
		if (options.IsCapped()) {
			command.Add("capped", true);
			if (options.HasMaxSize()) {
				command.Add("size", options.GetMaxSize());
			}
			if (options.HasMaxDocuments()) {
				command.Add("max", options.GetMaxDocuments());
			}
		}
		if (options.GetValidator() != null && options.GetValidator().ElementCount != 0) {
			command.Add("validator", options.GetValidator());
			command.Add("validationLevel", LevelConverter.GetLevelName(options.GetValidationLevel()));
			command.Add("validationAction", SeverityLabels.SeverityToLabel(options.GetValidationAction()));
		}
		if (options.GetIndexDefaults() != null && options.GetIndexDefaults().ElementCount != 0) {
			command.Add("indexOptionDefaults", options.GetIndexDefaults());
		}
		return command;
	}
}
