/*
 * Represents one server connection as a tree node with three child groups, for databases, queries
 * and snapshots, and mirrors each group in a named collection. Connecting runs through Account:
 * GetCredential creates a builder, SetCredential takes that builder's connection into details,
 * recomputes isOpen and fills the groups, and Reset tears them down. Refreshing runs through
 * IFieldProvider: GetRegistry creates a loader, and GetChanges synchronises the three collections
 * with its results. The derived name, the property list and the context menu all read the shared
 * isOpen, settings and exportSettings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using MongoDB.Bson;
using MongoDB.Driver;

#endregion

internal sealed class CollectionNode2: CachedNodeBase, IUserStore, INodeCollection, INodeBase, Account, IFieldProvider, IIndexProvider
{
	/// <summary>
	/// The live connection. It is null before SetCredential and after Reset, and most server
	/// operations dereference it without a check.
	/// </summary>
	private IPageDetails details;

	/// <summary>
	/// The latest loader from GetRegistry. GetChanges ignores any other registry.
	/// </summary>
	private ServerInfoLoader2 refreshTask;

	private ServerProfile settings;

	private readonly bool nodeOption1;

	private readonly bool hideSnapshots;

	private readonly bool hideQueries;

	private readonly bool nodeOption2;

	/// <summary>
	/// Replaced by the builder's metadata on connect and by the loader's capabilities on refresh.
	/// Reset leaves it in place.
	/// </summary>
	private ExportSettings2 exportSettings;

	/// <summary>
	/// Cached by UpdateState. It is true only when details is set and reports IsRequired.
	/// </summary>
	private bool isOpen;

	private string title;

	/// <summary>
	/// The latest builder from GetCredential. SetCredential accepts only this instance.
	/// </summary>
	private ProjectScriptBuilder builder;

	/// <summary>
	/// The default and admin stores are opened lazily and cached until Reset clears them.
	/// </summary>
	private IMongoStore2 defaultStore;

	private IMongoStore2 adminStore;

	private readonly SourceNode2 databaseNode;

	private readonly NamedItemCollection2<IDocumentEntry> databases;

	private readonly OperationTask queryNode;

	private readonly NamedItemCollection2<INodeView2> queries;

	private readonly ItemDescriptor snapshotNode;

	private readonly NamedItemCollection2<ISessionContext> snapshots;

	/// <summary>
	/// Both bitmaps are shared by all instances and are loaded on first use by GetImage.
	/// </summary>
	private static Bitmap openImage;

	private static Bitmap closedImage;

	private readonly bool nodeOption3;

	private readonly ISchemaProvider schemaProvider;

	/// <summary>
	/// Both the settings and the provider are required. The group nodes and their collections start
	/// empty, and UpdateState then caches the title with isOpen false, because no connection exists
	/// yet.
	/// </summary>
	internal CollectionNode2(ServerProfile viewSettings, ISchemaProvider provider, bool option1, bool noSnapshots, bool noQueries, bool option2, bool option3)
		: base(StringLookup.GetString(-1399677324))
	{
		settings = viewSettings ?? throw new ArgumentNullException(StringLookup.GetString(-1399447341));
		schemaProvider = provider ?? throw new ArgumentNullException(StringLookup.GetString(-1399447322));
		nodeOption1 = option1;
		hideSnapshots = noSnapshots;
		hideQueries = noQueries;
		nodeOption2 = option2;
		nodeOption3 = option3;
		databaseNode = new SourceNode2(this);
		databases = new NamedItemCollection2<IDocumentEntry>();
		queryNode = new OperationTask(this);
		queries = new NamedItemCollection2<INodeView2>();
		snapshotNode = new ItemDescriptor(this);
		snapshots = new NamedItemCollection2<ISessionContext>();
		exportSettings = new ExportSettings2();
		UpdateState();
	}

	IRetryPolicy Account.GetCredential()
	{
		// The hide flags are inverted, so the builder receives whether snapshots and queries are
		// wanted.
		builder = new ProjectScriptBuilder(settings, !hideSnapshots, !hideQueries);
		return builder;
	}

	/// <summary>
	/// Runs only after a connection, since details is dereferenced without a null check. The cached
	/// stores are dropped with the connection, so later commands reopen them on the new one. All
	/// three groups are collapsed and emptied before UpdateState recomputes isOpen as false.
	/// </summary>
	void Account.Reset()
	{
		if (details.IsRequired())
		{
			details.Hide();
		}
		defaultStore = null;
		adminStore = null;
		details = null;
		databaseNode.Expand();
		databases.ClearItems();
		queryNode.Expand();
		queries.ClearItems();
		snapshotNode.Expand();
		snapshots.ClearItems();
		Expand();
		UpdateState();
	}

	void Account.SetCredential(IRetryPolicy policy)
	{
		// A policy other than the latest builder is ignored, which drops the result of a
		// superseded connect.
		if (policy != builder) {
			return;
		}
		details = builder.GetConnection();
		UpdateState();
		// A connection that did not open leaves the node without child groups.
		if (!isOpen) {
			return;
		}
		exportSettings = builder.GetMetadata();
		foreach (NamedReference reference in builder.GetScriptEntries()) {
			AddCollectionNode(reference);
		}
		// Database entries are added to the group before the group itself is attached to this
		// node.
		databaseNode.SetSelected(true);
		AddChild(databaseNode);
		if (!hideQueries) {
			foreach (DocumentQuery query in builder.GetDependencies()) {
				AddQueryNode(query);
			}
			AddChild(queryNode);
		}
		// Snapshots appear only when they are not hidden and the metadata just taken from the
		// builder reports IsExpanded.
		if (!hideSnapshots && exportSettings.IsExpanded()) {
			foreach (SnapshotRecord record in builder.GetKeys()) {
				AddSnapshotNode(record);
			}
			AddChild(snapshotNode);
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
		// True only after GetCredential has created a builder and that builder's CanRetry returns
		// true.
		return builder != null && builder.CanRetry();
	}

	[SpecialName]
	public IPageReader GetFirstNode()
	{
		// Null when the previous node is not an IPageReader.
		return GetPrevious() as IPageReader;
	}

	IRegistry IFieldProvider.GetRegistry()
	{
		refreshTask = new ServerInfoLoader2(settings, details, !hideSnapshots, !hideQueries);
		return refreshTask;
	}

	IEnumerable<Change> IFieldProvider.GetChanges(IRegistry registry)
	{
		List<Change> changes = new List<Change>();
		if (registry != refreshTask) {
			return changes;
		}
		// Capabilities are replaced before synchronising, so code reading exportSettings
		// afterwards sees the refreshed values.
		exportSettings = refreshTask.GetCapabilities();
		// Each SynchronizeWith call receives the matching Add...Node factory for the items it must
		// create, and the changes from all three groups are combined into one list.
		changes.AddRange(databases.SynchronizeWith(refreshTask.GetDatabases(), databaseNode, AddCollectionNode));
		changes.AddRange(queries.SynchronizeWith(refreshTask.GetCollections(), queryNode, AddQueryNode));
		changes.AddRange(snapshots.SynchronizeWith(refreshTask.GetRoles(), snapshotNode, AddSnapshotNode));
		return changes;
	}

	public IDocumentEntry GetUserRoles(string name)
	{
		// The item is requested from the connection first. GetDatabase then throws if the name is
		// already listed and returns null if the connection does not report it.
		details.GetItem(name);
		return GetDatabase(name);
	}

	public void RemoveUser(string name)
	{
		// An unknown name returns without touching the server. Otherwise the entry is removed from
		// the connection first, then from the tree and the collection.
		IDocumentEntry entry = GetUsers().FindByName(name);
		if (entry == null) {
			return;
		}
		details.RemoveItem(name);
		databaseNode.RemoveChild(entry);
		databases.RemoveItem(entry);
	}

	void IUserStore.UpdateSettings(ServerProfile newSettings)
	{
		// A new ServerProfile is built from the argument, and UpdateState refreshes the cached
		// title and the open state.
		settings = new ServerProfile(newSettings);
		UpdateState();
	}

	public IDocumentEntry GetDatabase(string name)
	{
		// For example, a name already in the collection throws InvalidValueException, and an
		// unlisted name that the connection lacks yields null. Any other name gets a new node,
		// which is returned.
		if (GetUsers().FindByName(name) != null) {
			throw new InvalidValueException(name);
		}
		if (!details.HasOption(name)) {
			return null;
		}
		return AddCollectionNode(new NamedReference(name));
	}

	public INodeView2 CreateView(DocumentQuery query)
	{
		DocumentWriter2 writer = new DocumentWriter2(this);
		// The query is written before the node is added, so a failing write leaves the tree
		// unchanged.
		writer.Write(query);
		return AddQueryNode(query);
	}

	public void AddRole(INodeView2 view)
	{
		DocumentWriter2 writer = new DocumentWriter2(this);
		// The view leaves the tree and the collection only after Read returns without throwing.
		writer.Read(view);
		queryNode.RemoveChild(view);
		queries.RemoveItem(view);
	}

	public void SetRolePrivilege(INodeView2 view, DocumentQuery query)
	{
		DocumentWriter2 writer = new DocumentWriter2(this);
		writer.Transfer(view, query);
		// After the transfer, the view's root node takes the query's values, so the tree matches
		// what was written.
		view.GetRootNode().CopyFrom(query);
	}

	public void ApplySnapshot(SnapshotRecord record)
	{
		RecordWriter writer = new RecordWriter(this);
		writer.ApplySnapshot(record);
	}

	public BsonDocument GetServerStatus()
	{
		// The command is sent to the cached default store with the value 1.
		return GetDefaultStore().RunCommandInt(StringLookup.GetString(-1399621751), 1);
	}

	public BsonDocument RunCommand(BsonDocument command)
	{
		return GetDefaultStore().RunDocument(command);
	}

	public BsonDocument RunAdminCommand(BsonDocument command)
	{
		return GetAdminStore().RunDocument(command);
	}

	public IMongoStore2 OpenStore(string name)
	{
		// Unlike the default and admin stores, this store is not cached.
		return details.GetStore(name);
	}

	public string ExecuteQuery(ExprKindChecker checker, ProductVersion version)
	{
		AuthMechanismStringBuilder stringBuilder = new AuthMechanismStringBuilder(settings.Options);
		// The raw fragment is used only when the checker reports IsNullableOrNumeric and the
		// profile is in connection-string mode. Otherwise the hosts and sizes come from the
		// connection, plus the metadata label when connected and non-empty.
		if (checker.IsNullableOrNumeric() && settings.Options.GetMode() == ConnectionMode.ConnectionString) {
			stringBuilder.WithRaw(settings.Options.GetFragment());
		} else {
			stringBuilder.WithKeys(details.GetTags(), details.GetSizes());
			if (isOpen && exportSettings.GetLabel() != string.Empty) {
				stringBuilder.WithSeparator(exportSettings.GetLabel());
			}
		}
		// Source, mechanism and replica-set name are added in both branches.
		stringBuilder.WithSource(details.GetPlaceholder()).WithMechanism(details.GetBorder()).WithSeparator(details.GetReplicaSetName());
		return stringBuilder.Build(checker, version);
	}

	public bool IsConnected()
	{
		// Reads a single document, selected by id, from a collection in the admin store.
		BsonDocument document = GetAdminStore().GetCollection(StringLookup.GetString(-1399447319)).Find(FilterFactory.ById(StringLookup.GetString(-1399447304))).FirstOrDefault();
		// For example, a missing document, a missing field or a non-boolean value all yield true.
		// A stored true yields false, and a stored false yields true.
		if (document == null) {
			return true;
		}
		if (!document.TryGetValue(StringLookup.GetString(-1399447537), out var value)) {
			return true;
		}
		if (!value.IsBoolean) {
			return true;
		}
		return !value.AsBoolean;
	}

	public string[] GetDatabaseNames()
	{
		return details.GetTags();
	}

	public int[] GetVersionNumbers()
	{
		return details.GetSizes();
	}

	public ICollection<Change> GetAllDocuments()
	{
		EntryRepository repository = new EntryRepository(details);
		List<SnapshotRecord> records = repository.LoadEntries();
		// Loaded entries are synchronised into the snapshot group, and new entries get nodes
		// through AddSnapshotNode.
		return snapshots.SynchronizeWith(records, snapshotNode, AddSnapshotNode);
	}

	ServerProfile IUserStore.GetConnection()
	{
		return settings;
	}

	[SpecialName]
	public ExportSettings2 GetSettings()
	{
		return exportSettings;
	}

	[SpecialName]
	public ProductVersion GetLogger()
	{
		return exportSettings.GetTree();
	}

	[SpecialName]
	public NamedItemCollection2<IDocumentEntry> GetUsers()
	{
		return databases;
	}

	[SpecialName]
	public NamedItemCollection2<INodeView2> GetRoles()
	{
		return queries;
	}

	[SpecialName]
	public NamedItemCollection2<ISessionContext> GetCollections()
	{
		return snapshots;
	}

	/// <summary>
	/// Cached until Reset clears it.
	/// </summary>
	private IMongoStore2 GetDefaultStore()
	{
		if (defaultStore != null) {
			return defaultStore;
		}
		// Takes the first store the connection reports.
		defaultStore = details.GetFirstItem();
		return defaultStore;
	}

	private IMongoStore2 GetAdminStore()
	{
		if (adminStore != null) {
			return adminStore;
		}
		adminStore = details.GetStore(StringLookup.GetString(-1399714510));
		return adminStore;
	}

	protected override string ComputeUncachedName()
	{
		StringBuilder text = new StringBuilder();
		// The prefix is written when the metadata reports IsExpanded, ahead of the mode-specific
		// lines.
		if (exportSettings.IsExpanded()) {
			text.Append(StringLookup.GetString(-1399447523));
		}
		ConnectionSettings7 options = settings.Options;
		switch (options.GetMode()) {
		// Standalone and cluster share one line: host and port, then the proxy endpoint and the
		// extra host and port when present.
		case ConnectionMode.Standalone:
		case ConnectionMode.Cluster:
			text.AppendFormat(StringLookup.GetString(-1399447508), options.PrimaryEntry.GetHost(), options.PrimaryEntry.GetPort());
			if (options.HasProxy()) {
				text.AppendFormat(StringLookup.GetString(-1399447481), options.Endpoint);
			}
			if (options.PrimaryEntry.ExtraFlag) {
				text.AppendFormat(StringLookup.GetString(-1399447471), options.PrimaryEntry.ExtraSettings.Host);
				text.AppendFormat(StringLookup.GetString(-1399447441), options.PrimaryEntry.ExtraSettings.Port);
			}
			text.AppendLine();
			break;
		case ConnectionMode.ReplicaSet:
			text.Append(StringLookup.GetString(-1399447163));
			if (options.GetFilter() != string.Empty) {
				text.AppendFormat(StringLookup.GetString(-1399447145), options.GetFilter());
			}
			text.AppendLine();
			{
				// Members are numbered from 1, so a set with two members yields lines numbered 1
				// and 2.
				for (int index = 0; index < options.GetItems().Count; index++) {
					ConnectionSettings5 entry = options.GetItems()[index];
					text.AppendFormat(StringLookup.GetString(-1399447141), entry.GetHost(), entry.GetPort(), index + 1);
				}
				break;
			}
		case ConnectionMode.ConnectionString:
			text.AppendLine(StringLookup.GetString(-1399447108));
			text.AppendLine(options.GetFragment());
			break;
		default:
			// Any other mode throws, as GetIndexes also does.
			throw new ArgumentOutOfRangeException();
		}
		// The version line is added only while connected.
		if (isOpen) {
			text.AppendFormat(StringLookup.GetString(-1399447083), GetLogger());
		}
		return text.ToString();
	}

	protected override ItemList GetDataSource()
	{
		ItemList items = new ItemList();
		// Items are chosen by isOpen. A closed node gets HiddenItem and NamedTarget in place of
		// the connected-only items, and in both states the tab group comes before those
		// state-specific entries.
		if (isOpen) {
			SecondaryCommand secondaryCommand = new SecondaryCommand();
			secondaryCommand.SetSelected(true);
			items.Add(secondaryCommand);
		}
		items.Add(ItemFactory.CreateConditionalItem(isOpen, true, true));
		if (isOpen) {
			items.Add(new ImageDescriptor2());
		} else {
			items.Add(new HiddenItem());
		}
		DefaultLabelRule labelRule = new DefaultLabelRule();
		labelRule.SetSelected(true);
		items.Add(labelRule);
		items.Add(new StartupException());
		CountedGroup tabGroup = BuildTabGroup();
		if (!isOpen) {
			items.Add(new NamedTarget());
			if (tabGroup != null) {
				items.Add(tabGroup);
			}
		} else {
			if (tabGroup != null) {
				items.Add(tabGroup);
			}
			SaveShortcutItem shortcutItem = new SaveShortcutItem();
			shortcutItem.SetSelected(true);
			items.Add(shortcutItem);
			items.Add(ItemFactory.CreateCesItem());
			items.Add(ItemFactory.CreateUxItem());
			items.Add(new FeatureDescriptor());
		}
		if (isOpen) {
			KeyItemCollection keyItems = new KeyItemCollection();
			keyItems.SetSelected(true);
			items.Add(keyItems);
			keyItems.GetChildren().Add(ItemFactory.CreateAvcItem());
			keyItems.GetChildren().Add(ItemFactory.CreateBruItem());
		}
		return items;
	}

	private CountedGroup BuildTabGroup()
	{
		// Every schema node except the first node becomes a tab, ordered by tooltip, and a blank
		// tab is appended when a first node exists. For example, nodes Beta, Alpha and the first
		// node yield tabs Alpha, Beta and a blank one.
		List<ITabHost> tabs = GetNodes().Where(IsNotFirstNode).OrderBy(node => node.GetTooltip()).Select(node => new ITabHost(node.GetTooltip())).ToList();
		if (GetFirstNode() != null) {
			tabs.Add(new ITabHost());
		}
		// With no tabs the result is null, and GetDataSource then skips the group.
		if (tabs.Count == 0) {
			return null;
		}
		return new CountedGroup(tabs);
	}

	private void UpdateState()
	{
		title = settings.GetTitle();
		// Because Reset nulls details, this yields false after a reset.
		isOpen = details != null && details.IsRequired();
	}

	// A server node holds no entity of its own.
	public override EntityBase GetMenu()
	{
		return null;
	}

	[SpecialName]
	public override string GetTooltip()
	{
		return title;
	}

	[SpecialName]
	public override Image GetImage()
	{
		if (isOpen) {
			// The null-coalescing assignment loads each bitmap once and shares it across all
			// instances.
			return openImage ?? (openImage = ImageResources7.LoadBitmap57());
		}
		return closedImage ?? (closedImage = ImageResources7.LoadBitmap56());
	}

	[SpecialName]
	public override Color? GetColor()
	{
		return settings.GetHighlightColor();
	}

	[SpecialName]
	public override bool IsExpanded()
	{
		return false;
	}

	/// <summary>
	/// Each Add...Node helper attaches the new node to its group node and records it in the
	/// matching collection, which keeps the two in step. The helpers also serve as the factories
	/// passed to SynchronizeWith.
	/// </summary>
	private ISessionContext AddSnapshotNode(SnapshotRecord record)
	{
		ItemDescriptor2 node = new ItemDescriptor2(this, record);
		snapshotNode.AddChild(node);
		snapshots.AddItem(node);
		return node;
	}

	private IDocumentEntry AddCollectionNode(NamedReference reference)
	{
		// The three option flags given to the constructor are passed to every database node.
		DatabaseEntryNode node = new DatabaseEntryNode(reference, this, nodeOption1, nodeOption2, nodeOption3);
		databaseNode.AddChild(node);
		databases.AddItem(node);
		return node;
	}

	private INodeView2 AddQueryNode(DocumentQuery query)
	{
		ServerStatusItem node = new ServerStatusItem(this, query);
		queryNode.AddChild(node);
		queries.AddItem(node);
		return node;
	}

	public IEnumerable<ElementDescriptor> GetIndexes()
	{
		List<ElementDescriptor> descriptors = new List<ElementDescriptor>();
		ConnectionSettings7 options = settings.Options;
		// Uses the same mode cases as ComputeUncachedName, but produces property descriptors that
		// all share one category string.
		switch (options.GetMode())
		{
			case ConnectionMode.Standalone:
			case ConnectionMode.Cluster:
			{
				ConnectionSettings5 primary = options.PrimaryEntry;
				descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399707240), primary.GetHost(), StringLookup.GetString(-1399657130)));
				descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399707195), primary.GetPort(), StringLookup.GetString(-1399657130)));
				if (primary.ExtraFlag) {
					descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447057), true, StringLookup.GetString(-1399657130)));
					descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399705992), primary.ExtraSettings.Host, StringLookup.GetString(-1399657130)));
					// The extra port is cast to int for the descriptor.
					descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399705687), (int)primary.ExtraSettings.Port, StringLookup.GetString(-1399657130)));
				}
				break;
			}
			case ConnectionMode.ReplicaSet:
			{
				if (options.GetFilter() != string.Empty) {
					descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447043), options.GetFilter(), StringLookup.GetString(-1399657130)));
				}
				for (int index = 0; index < options.GetItems().Count; index++) {
					ConnectionSettings5 entry = options.GetItems()[index];
					// Member labels take a 1-based suffix, and each value joins host and port with
					// a separator string.
					descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447285) + (index + 1), entry.GetHost() + StringLookup.GetString(-1399684180) + entry.GetPort(), StringLookup.GetString(-1399657130)));
				}
				break;
			}
			case ConnectionMode.ConnectionString:
				descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447108), options.GetFragment(), StringLookup.GetString(-1399657130)));
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		// Proxy, credential and version entries follow the mode entries, and the version entry is
		// added only while connected.
		if (options.HasProxy()) {
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399705656), options.Endpoint, StringLookup.GetString(-1399657130)));
		}
		if (options.UseCredentials) {
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447265), true, StringLookup.GetString(-1399657130)));
		}
		if (isOpen) {
			descriptors.Add(new ElementDescriptor(StringLookup.GetString(-1399447263), exportSettings.GetTree().ToString(), StringLookup.GetString(-1399657130)));
		}
		return descriptors;
	}

	[SpecialName]
	public IEnumerable<IPageReader> GetNodes()
	{
		return schemaProvider.GetSchemas();
	}

	private bool IsNotFirstNode(IPageReader node)
	{
		// Compares by reference, so an equal but distinct node still counts as not first.
		return !ReferenceEquals(node, GetFirstNode());
	}
}
