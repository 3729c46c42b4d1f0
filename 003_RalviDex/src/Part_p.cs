/*
 * Reads and edits a database's metadata through the MongoDB legacy driver and presents it as nodes
 * of a navigation tree. ServerConnector runs the sequence Connect, Load, Disconnect. It opens a
 * server, picks the database and runs DatabaseMetadataLoader, which fills lists of collections,
 * GridFS buckets, views, users, roles and stored functions and sends its progress callbacks back
 * through the connector. TreeItem supplies parent and child links, menus and a display name that
 * can be refreshed in the background, and the node classes build on it. Small helpers map
 * collation option enums to their text names, list known locales, and read or write function
 * documents in system.js.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Maps EncodingMode to its collation text and back; the empty string stands for None in both
/// directions.
/// </summary>
internal static class CollationMaxVariableConverter
{
	internal static string ToName(EncodingMode value)
	{
		switch (value)
		{
		// Any value outside the three named members, for example a cast integer, is rejected here.
		default:
			throw new ArgumentOutOfRangeException("value", value, null);
		case EncodingMode.None:
			return "";
		case EncodingMode.Punct:
			return "punct";
		case EncodingMode.Space:
			return "space";
		}
	}

	/// <summary>
	/// Inverse of ToName: "punct" gives Punct, "space" gives Space and "" gives None. Matching is
	/// exact and case sensitive, so "Punct" or null reach the default branch and throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static EncodingMode FromName(string name)
	{
		switch (name)
		{
		default:
			if (name == "punct")
			{
				return EncodingMode.Punct;
			}
			if (name == "space")
			{
				return EncodingMode.Space;
			}
			throw new ArgumentOutOfRangeException("value", name, null);
		case "":
			return EncodingMode.None;
		}
	}

	/// <summary>
	/// Names come out in the order None, Punct, Space, so index 0 is the empty name.
	/// </summary>
	internal static string[] GetNames()
	{
		return new string[3]
		{
			ToName(EncodingMode.None),
			ToName(EncodingMode.Punct),
			ToName(EncodingMode.Space)
		};
	}
}

/// <summary>
/// Same two-way mapping for AlternateMode, with string.Empty standing for Default2.
/// </summary>
internal static class CollationAlternateConverter2
{
	internal static string ToName(AlternateMode value)
	{
		switch (value)
		{
		default:
			throw new ArgumentOutOfRangeException("value", value, null);
		case AlternateMode.Default2:
			return string.Empty;
		case AlternateMode.NonIgnorable:
			return "non-ignorable";
		case AlternateMode.Shifted:
			return "shifted";
		}
	}

	/// <summary>
	/// Exact match only: "shifted" gives Shifted, "" gives Default2, and "Shifted" or null throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static AlternateMode FromName(string name)
	{
		switch (name)
		{
		default:
			if (name == "non-ignorable")
			{
				return AlternateMode.NonIgnorable;
			}
			if (name == "shifted")
			{
				return AlternateMode.Shifted;
			}
			throw new ArgumentOutOfRangeException("value", name, null);
		case "":
			return AlternateMode.Default2;
		}
	}

	internal static string[] GetNames()
	{
		return new string[3]
		{
			ToName(AlternateMode.Default2),
			ToName(AlternateMode.NonIgnorable),
			ToName(AlternateMode.Shifted)
		};
	}
}

/// <summary>
/// Immutable pairing of a display name with a locale code and optional variants; the constructor
/// rejects null for each of the three.
/// </summary>
internal class Language
{
	private readonly string name;

	private readonly string locale;

	private readonly string[] variants;

	internal string Name
	{
		get
		{
			return name;
		}
	}

	internal string Locale
	{
		get
		{
			return locale;
		}
	}

	internal string[] Variants
	{
		get
		{
			return variants;
		}
	}

	internal Language(string name, string locale, string[] variants)
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		if (locale == null)
		{
			throw new ArgumentNullException("locale");
		}
		if (variants == null)
		{
			throw new ArgumentNullException("variants");
		}
		this.name = name;
		this.locale = locale;
		this.variants = variants;
	}

	/// <summary>
	/// Variants default to an empty array rather than null, so callers can iterate Variants without
	/// a null check.
	/// </summary>
	internal Language(string name, string locale)
		: this(name, locale, new string[0])
	{
	}

	/// <summary>
	/// Projects All in its listed order, one locale per entry, so the result has the same length as
	/// All.
	/// </summary>
	internal static string[] GetLocales()
	{
		return Enumerable.ToArray(Enumerable.Select(All, (Language language) => language.Locale));
	}

	/// <summary>
	/// Locale codes use underscores to add a script or region, such as zh_Hant or en_US.
	/// </summary>
	internal static Language[] All = new Language[]
	{
		new Language("Afrikaans", "af"),
		new Language("Albanian", "sq"),
		new Language("Amharic", "am"),
		new Language("Arabic", "ar"),
		new Language("Armenian", "hy"),
		new Language("Assamese", "as"),
		new Language("Azeri", "az"),
		new Language("Bengali", "bn"),
		new Language("Belarusian", "be"),
		new Language("Bengali", "bn"),
		new Language("Bosnian", "bs"),
		new Language("Bosnian (Cyrillic)", "bs_Cyrl"),
		new Language("Bulgarian", "bg"),
		new Language("Burmese", "my"),
		new Language("Catalan", "ca"),
		new Language("Cherokee", "chr"),
		new Language("Chinese", "zh"),
		new Language("Chinese (Traditional)", "zh_Hant"),
		new Language("Croatian", "hr"),
		new Language("Czech", "cs"),
		new Language("Danish", "da"),
		new Language("Dutch", "nl"),
		new Language("Dzongkha", "dz"),
		new Language("English", "en"),
		new Language("English (United States)", "en_US"),
		new Language("English (United States, Computer)", "en_US_POSIX"),
		new Language("Esperanto", "eo"),
		new Language("Estonian", "et"),
		new Language("Ewe", "ee"),
		new Language("Faroese", "fo"),
		new Language("Filipino", "fil"),
		new Language("Finnish", "fi_FI"),
		new Language("French", "fr"),
		new Language("French (Canada)", "fr_CA"),
		new Language("Galician", "gl"),
		new Language("Georgian", "ka"),
		new Language("German", "de"),
		new Language("German (Austria)", "de_AT"),
		new Language("Greek", "el"),
		new Language("Gujarati", "gu"),
		new Language("Hausa", "ha"),
		new Language("Hawaiian", "haw"),
		new Language("Hebrew", "he"),
		new Language("Hindi", "hi"),
		new Language("Hungarian", "hu"),
		new Language("Icelandic", "is"),
		new Language("Igbo", "ig"),
		new Language("Inari Sami", "smn"),
		new Language("Indonesian", "id"),
		new Language("Irish", "ga"),
		new Language("Italian", "it"),
		new Language("Japanese", "ja"),
		new Language("Kalaallisut", "kl"),
		new Language("Kannada", "kn"),
		new Language("Kazakh", "kk"),
		new Language("Khmer", "km"),
		new Language("Konkani", "kok"),
		new Language("Korean", "ko"),
		new Language("Kyrgyz", "ky"),
		new Language("Lakota", "lk"),
		new Language("Lao", "lo"),
		new Language("Latvian", "lv"),
		new Language("Lingala", "li"),
		new Language("Lithuanian", "lt"),
		new Language("Lower Sorbian", "dsb"),
		new Language("Luxembourgish", "lb"),
		new Language("Macedonian", "mk"),
		new Language("Malay", "ms"),
		new Language("Malayalam", "ml"),
		new Language("Maltese", "mt"),
		new Language("Marathi", "mr"),
		new Language("Mongolian", "mn"),
		new Language("Nepali", "ne"),
		new Language("Northern Sami", "se"),
		new Language("Norwegian Bokmål", "nb"),
		new Language("Norwegian Nynorsk", "nn"),
		new Language("Oriya", "or"),
		new Language("Oromo", "om"),
		new Language("Pashto", "ps"),
		new Language("Persian", "fa"),
		new Language("Persian (Afghanistan)", "fa_AF"),
		new Language("Polish", "pl"),
		new Language("Portuguese", "pt"),
		new Language("Punjabi", "pa"),
		new Language("Romanian", "ro"),
		new Language("Russian", "ru"),
		new Language("Serbian", "sr"),
		new Language("Serbian (Latin)", "sr_Latn"),
		new Language("Sinhala", "si"),
		new Language("Slovak", "sk"),
		new Language("Slovenian", "sl"),
		new Language("Spanish", "es"),
		new Language("Swahili", "sw"),
		new Language("Swedish", "sv"),
		new Language("Tamil", "ta"),
		new Language("Telugu", "te"),
		new Language("Thai", "th"),
		new Language("Tibetan", "bo"),
		new Language("Tongan", "to"),
		new Language("Turkish", "tr"),
		new Language("Ukrainian", "uk"),
		new Language("Upper Sorbian", "hsb"),
		new Language("Urdu", "ur"),
		new Language("Uyghur", "ug"),
		new Language("Vietnamese", "vi"),
		new Language("Walser", "wae"),
		new Language("Welsh", "cy"),
		new Language("Yiddish", "yi"),
		new Language("Yoruba", "yo"),
		new Language("Zulu", "zu")
	};
}

/// <summary>
/// Collects one database's metadata into lists that callers read after Load; progress callbacks go
/// to the handlers attached through AddProgressHandler.
/// </summary>
internal class DatabaseMetadataLoader : IEventSource
{
	private readonly IDatabase database;

	private readonly bool sortResults;

	private ListenerHandler progressHandler;

	private readonly List<CollectionOptions> collections;

	private readonly List<GridFsBucket> buckets;

	private readonly List<UserBase> users;

	private readonly List<RoleDefinition> roles;

	private readonly List<FunctionProperties> functions;

	private readonly List<ViewProperties> views;

	/// <summary>
	/// Every list starts empty and is owned by this loader; the getters hand out these same list
	/// instances.
	/// </summary>
	internal DatabaseMetadataLoader(IDatabase database, bool sortResults)
	{
		this.database = database;
		this.sortResults = sortResults;
		collections = new List<CollectionOptions>();
		buckets = new List<GridFsBucket>();
		users = new List<UserBase>();
		roles = new List<RoleDefinition>();
		functions = new List<FunctionProperties>();
		views = new List<ViewProperties>();
	}

	/// <summary>
	/// When the database name passes TextHelpers.IsExternalMarker, only users are loaded.
	/// LoadCollections must run before LoadBuckets, because bucket discovery scans the collections
	/// list. Collections, buckets, views and functions are appended without clearing, so a second
	/// Load adds to them, while users and roles are cleared first.
	/// </summary>
	public void Load()
	{
		bool flag = TextHelpers.IsExternalMarker(database.DatabaseName());
		if (!flag)
		{
			LoadCollections();
			LoadBuckets();
			LoadViews();
		}
		LoadUsers();
		if (!flag)
		{
			LoadRoles();
			LoadFunctions();
		}
	}

	/// <summary>
	/// Queries the database on each call through a new CollectionLister2; it does not search the
	/// loaded collections list.
	/// </summary>
	internal CollectionOptions FindCollection(string name)
	{
		return new CollectionLister2(database).FindClass(name);
	}

	/// <summary>
	/// Takes the already loaded collections as its input, so called before LoadCollections it finds
	/// nothing.
	/// </summary>
	private void LoadBuckets()
	{
		ReportProgress("", false);
		GridFsBucketFinder finder = new GridFsBucketFinder();
		buckets.AddRange(finder.FindGridFsBuckets(collections));
		if (sortResults)
		{
			buckets.Sort();
		}
	}

	private void LoadCollections()
	{
		ReportProgress("", false);
		CollectionLister2 lister = new CollectionLister2(database);
		collections.AddRange(lister.GetAllClasses());
		if (sortResults)
		{
			// List.Sort uses the element type's default comparer, so the element type must be
			// comparable or Sort throws InvalidOperationException.
			collections.Sort();
		}
	}

	/// <summary>
	/// Missing permissions are tolerated. A query error accepted by HasQueryErrorCode, or a command
	/// error that IsUnauthorized accepts, leaves the list with whatever AddRange added before the
	/// failure. Any other error propagates.
	/// </summary>
	private void LoadUsers()
	{
		ReportProgress("", false);
		users.Clear();
		UserLister3 lister = new UserLister3(database);
		try
		{
			users.AddRange(lister.GetRecords());
		}
		catch (MongoQueryException queryException)
		{
			if (!MongoErrorCodes.HasQueryErrorCode(queryException))
			{
				throw;
			}
		}
		catch (MongoCommandException commandException)
		{
			if (!MongoErrorCodes.IsUnauthorized(commandException))
			{
				throw;
			}
		}
		if (sortResults)
		{
			users.Sort();
		}
	}

	/// <summary>
	/// Handles errors the same way as LoadUsers, here for role definitions.
	/// </summary>
	private void LoadRoles()
	{
		ReportProgress("", false);
		roles.Clear();
		RoleLoader loader = new RoleLoader(database);
		try
		{
			roles.AddRange(loader.GetRelations());
		}
		catch (MongoQueryException queryException)
		{
			if (!MongoErrorCodes.HasQueryErrorCode(queryException))
			{
				throw;
			}
		}
		catch (MongoCommandException commandException)
		{
			if (!MongoErrorCodes.IsUnauthorized(commandException))
			{
				throw;
			}
		}
		if (sortResults)
		{
			roles.Sort();
		}
	}

	/// <summary>
	/// Errors are filtered inside JavaScriptFunctionReader.GetClasses, so this method has no catch
	/// of its own.
	/// </summary>
	private void LoadFunctions()
	{
		ReportProgress("", false);
		JavaScriptFunctionReader reader = new JavaScriptFunctionReader(database);
		functions.AddRange(reader.GetClasses());
		if (sortResults)
		{
			functions.Sort();
		}
	}

	/// <summary>
	/// Views are read only when the server version reports SupportsLegacyProtocol. Otherwise no
	/// progress is reported and the list stays as it was.
	/// </summary>
	private void LoadViews()
	{
		if (database.ServerVersion().SupportsLegacyProtocol())
		{
			ReportProgress("", false);
			ViewListReader loader = new ViewListReader(database);
			views.AddRange(loader.ListViews());
			if (sortResults)
			{
				views.Sort();
			}
		}
	}

	/// <summary>
	/// The null-conditional call reads the handler field once, so a concurrent removal cannot cause
	/// a null reference between the test and the call.
	/// </summary>
	private void ReportProgress(string message, bool done)
	{
		progressHandler?.Invoke(message, done);
	}

	internal List<CollectionOptions> GetCollections()
	{
		return collections;
	}

	/// <summary>
	/// Each getter returns the list its return type shows: GetViews gives buckets, GetIndexes
	/// users, GetUsers roles and GetRoles views.
	/// </summary>
	internal List<GridFsBucket> GetViews()
	{
		return buckets;
	}

	internal List<UserBase> GetIndexes()
	{
		return users;
	}

	internal List<RoleDefinition> GetUsers()
	{
		return roles;
	}

	internal List<FunctionProperties> GetFunctions()
	{
		return functions;
	}

	internal List<ViewProperties> GetRoles()
	{
		return views;
	}

	/// <summary>
	/// Adds a handler without a lock. It combines the delegate it read with the new one and stores
	/// the result only if the field still holds what it read, retrying when another thread changed
	/// the field in between.
	/// </summary>
	public void AddProgressHandler(ListenerHandler handler)
	{
		ListenerHandler current = progressHandler;
		ListenerHandler previous;
		do
		{
			previous = current;
			ListenerHandler value = (ListenerHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref progressHandler, value, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same compare-and-swap loop using Delegate.Remove; removing a handler that is not attached
	/// stores an unchanged delegate.
	/// </summary>
	public void RemoveProgressHandler(ListenerHandler handler)
	{
		ListenerHandler current = progressHandler;
		ListenerHandler previous;
		do
		{
			previous = current;
			ListenerHandler value = (ListenerHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref progressHandler, value, previous);
		}
		while (current != previous);
	}
}

/// <summary>
/// Wraps one connection and one load; callers call Connect, then Load, then Disconnect, and read
/// the results afterwards.
/// </summary>
internal class ServerConnector : IProcessor
{
	private CompletedEventHandler progressHandler;

	private readonly MongoConnectionSettings settings;

	private readonly string databaseName;

	private readonly bool sortResults;

	private IDatabase database;

	private IConfigurationNode server;

	private DatabaseMetadataLoader loader;

	internal ServerConnector(MongoConnectionSettings settings, string databaseName, bool sortResults)
	{
		this.settings = settings;
		this.databaseName = databaseName;
		this.sortResults = sortResults;
	}

	/// <summary>
	/// If the mapped settings leave the authentication database empty, the target database is used
	/// for authentication instead. The change handler is attached before server.Connect, so
	/// notifications raised while connecting reach this connector's subscribers.
	/// </summary>
	void IProcessor.Connect()
	{
		server = new ServerInstance();
		ConnectionSettingsMapper.ApplySettings(settings, server);
		if (server.GetAuthenticationDatabase() == string.Empty)
		{
			server.SetAuthenticationDatabase(databaseName);
		}
		server.AddChangedHandler(OnProgress);
		server.Connect();
		database = server.GetDatabase(databaseName);
	}

	/// <summary>
	/// Each Load makes a new loader, so results of an earlier Load are replaced. The finally block
	/// detaches the relay even when loading throws, so the old loader no longer calls back into
	/// this object.
	/// </summary>
	void IProcessor.Load()
	{
		loader = new DatabaseMetadataLoader(database, sortResults);
		loader.AddProgressHandler(OnProgress);
		try
		{
			loader.Load();
		}
		finally
		{
			loader.RemoveProgressHandler(OnProgress);
		}
	}

	/// <summary>
	/// Needs a prior Connect, since server is only assigned there.
	/// </summary>
	void IProcessor.Disconnect()
	{
		server.RemoveChangedHandler(OnProgress);
		server.Disconnect();
	}

	/// <summary>
	/// Passes both server change notifications and loader progress on to this connector's own
	/// subscribers.
	/// </summary>
	private void OnProgress(string message, bool done)
	{
		progressHandler?.Invoke(message, done);
	}

	/// <summary>
	/// Lock-free subscription using the same retry loop as
	/// DatabaseMetadataLoader.AddProgressHandler.
	/// </summary>
	[SpecialName]
	public void AddProgress(CompletedEventHandler handler)
	{
		CompletedEventHandler current = progressHandler;
		CompletedEventHandler previous;
		do
		{
			previous = current;
			CompletedEventHandler value = (CompletedEventHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref progressHandler, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	public void RemoveProgress(CompletedEventHandler handler)
	{
		CompletedEventHandler current = progressHandler;
		CompletedEventHandler previous;
		do
		{
			previous = current;
			CompletedEventHandler value = (CompletedEventHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref progressHandler, value, previous);
		}
		while (current != previous);
	}

	[SpecialName]
	internal IConfigurationNode GetServer()
	{
		return server;
	}

	[SpecialName]
	internal IDatabase GetDatabase()
	{
		return database;
	}

	/// <summary>
	/// These accessors read from the loader that Load creates; before Load it is null and the call
	/// throws NullReferenceException.
	/// </summary>
	[SpecialName]
	internal List<CollectionOptions> GetLoadedCollections()
	{
		return loader.GetCollections();
	}

	[SpecialName]
	internal List<GridFsBucket> GetLoadedViews()
	{
		return loader.GetViews();
	}

	[SpecialName]
	internal List<UserBase> GetLoadedIndexes()
	{
		return loader.GetIndexes();
	}

	[SpecialName]
	internal List<RoleDefinition> GetLoadedUsers()
	{
		return loader.GetUsers();
	}

	[SpecialName]
	internal List<FunctionProperties> GetLoadedFunctions()
	{
		return loader.GetFunctions();
	}

	[SpecialName]
	internal List<ViewProperties> GetLoadedRoles()
	{
		return loader.GetRoles();
	}
}

/// <summary>
/// Tree node tied to a repository owner, which can lend its own menu commands to this node.
/// </summary>
internal abstract class DatabaseItemNode : TreeItem, IOwned
{
	private readonly IMongoRepository database;

	[SpecialName]
	public IMongoRepository Owner()
	{
		return database;
	}

	protected DatabaseItemNode(string itemType, IMongoRepository database)
		: base(itemType)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		this.database = database;
	}

	/// <summary>
	/// When this node's menu lacks the command but the owner is a tree node the command applies to,
	/// the view is marked available with an empty label.
	/// </summary>
	public override NamedFlag CreateView(MenuCommand command)
	{
		NamedFlag view = base.CreateView(command);
		if (!view.GetFlag() && database is ITreeNode node && command.IsApplicableTo(node))
		{
			view.SetName(string.Empty);
			view.SetFlag(true);
		}
		return view;
	}
}

/// <summary>
/// Base tree node: keeps an ordered child list, records a node's former position after removal and
/// caches a display name.
/// </summary>
public abstract class TreeItem : ITreeNode
{
	/// <summary>
	/// The three detached fields record where the node sat when it was last removed; the parent's
	/// RemoveChild sets them and Refresh clears them.
	/// </summary>
	private ITreeNode detachedParent;

	private ITreeNode detachedNext;

	private ITreeNode detachedPrevious;

	private string itemType;

	private bool isExpanded;

	private ITreeNode parent;

	private readonly LinkedList<ITreeNode> children;

	private string displayName;

	private DateTime lastNameRefresh;

	/// <summary>
	/// Guards displayName, which the background refresh task writes while the caller's thread reads
	/// it.
	/// </summary>
	private readonly object syncRoot = new object();

	/// <summary>
	/// Thirty seconds between background refreshes of the display name.
	/// </summary>
	private readonly TimeSpan nameRefreshInterval = new TimeSpan(0, 0, 30);

	/// <summary>
	/// Counts direct children only, not the levels below them.
	/// </summary>
	public int Depth => children.Count;

	public virtual bool IsVisible => true;

	public virtual bool IsReadOnly => false;

	public IEnumerable<ITreeNode> Children => children;

	public ITreeNode Parent
	{
		get
		{
			return parent;
		}
		set
		{
			parent = value;
		}
	}

	public ITreeNode DetachedParent
	{
		get
		{
			return detachedParent;
		}
		set
		{
			detachedParent = value;
		}
	}

	public ITreeNode DetachedNext
	{
		get
		{
			return detachedNext;
		}
		set
		{
			detachedNext = value;
		}
	}

	public ITreeNode DetachedPrevious
	{
		get
		{
			return detachedPrevious;
		}
		set
		{
			detachedPrevious = value;
		}
	}

	public string Tooltip => itemType;

	public virtual Color? Tint => null;

	public bool IsExpanded
	{
		get
		{
			return isExpanded;
		}
		set
		{
			isExpanded = value;
		}
	}

	/// <summary>
	/// Each access builds a new menu, so changes made to the returned object are not kept.
	/// </summary>
	public InitWindowsMenu Menu => BuildMenu();

	/// <summary>
	/// The first enabled command in menu order, or null when none is enabled.
	/// </summary>
	public MenuCommand DefaultCommand => BuildMenu().Where(delegate(MenuCommand command)
	{
		return command.IsEnabled;
	})
		.FirstOrDefault();

	public abstract NamedItem GetSettings();

	protected abstract InitWindowsMenu BuildMenu();

	public abstract string Title { get; }

	public abstract Image Icon { get; }

	protected TreeItem(string itemType)
	{
		if (itemType == null)
		{
			throw new ArgumentNullException("itemType");
		}
		SetItemType(itemType);
		children = new LinkedList<ITreeNode>();
		// MinValue makes the first GetText call on an async node start a refresh at once.
		lastNameRefresh = DateTime.MinValue;
	}

	/// <summary>
	/// LinkedList.Find compares with the default equality of ITreeNode, so adding the same node
	/// twice throws ItemAlreadyExistsException2.
	/// </summary>
	public void AddChild(ITreeNode child)
	{
		if (children.Find(child) != null)
		{
			throw new ItemAlreadyExistsException2(child);
		}
		children.AddLast(child);
		child.Parent = this;
	}

	/// <summary>
	/// Throws ItemNotFoundException2 for a node that is not a direct child.
	/// </summary>
	public void RemoveChild(ITreeNode child)
	{
		LinkedListNode<ITreeNode> linkedListNode = children.Find(child);
		if (linkedListNode == null)
		{
			throw new ItemNotFoundException2(child);
		}
		child.DetachedParent = this;
		// Neighbours are read before Remove, because a LinkedListNode's Next and Previous become
		// null once it is unlinked.
		child.DetachedNext = linkedListNode.Next?.Value;
		child.DetachedPrevious = linkedListNode.Previous?.Value;
		child.Parent = null;
		children.Remove(linkedListNode);
	}

	/// <summary>
	/// Removes all children and clears their parent and detached links, whereas RemoveChild keeps
	/// the detached links.
	/// </summary>
	public void Refresh()
	{
		while (children.First != null)
		{
			ITreeNode value = children.First.Value;
			value.DetachedParent = null;
			value.DetachedNext = null;
			value.DetachedPrevious = null;
			value.Parent = null;
			children.RemoveFirst();
		}
	}

	/// <summary>
	/// Looks up the command by name in this node's menu: a match gives its label and a true flag,
	/// no match an empty name and false.
	/// </summary>
	public virtual NamedFlag CreateView(MenuCommand command)
	{
		NamedFlag view = new NamedFlag();
		MenuCommand match = BuildMenu().FindByName(command.CommandName, true);
		if (match != null)
		{
			view.SetName(match.Label);
			view.SetFlag(true);
		}
		else
		{
			view.SetName(string.Empty);
			view.SetFlag(false);
		}
		return view;
	}

	/// <summary>
	/// Synchronous nodes compute the name on every call. Async nodes return the cached name, or
	/// Title before any result exists, and start a background refresh at most once per interval.
	/// For example, a call at 0 s starts a task and returns Title, a call at 10 s returns the
	/// computed name if the task has finished, and a call at 31 s starts another task.
	/// </summary>
	public string GetText()
	{
		if (!IsNameAsync())
		{
			return ComputeDisplayName();
		}
		if (DateTime.Now - lastNameRefresh > nameRefreshInterval)
		{
			lastNameRefresh = DateTime.Now;
			Task.Factory.StartNew(UpdateDisplayName);
		}
		lock (syncRoot)
		{
			if (displayName == null)
			{
				displayName = Title;
			}
			return displayName;
		}
	}

	public virtual string GetKey()
	{
		return Title;
	}

	public virtual string BuildPath(string name)
	{
		return string.Empty;
	}

	[SpecialName]
	protected virtual bool IsNameAsync()
	{
		return false;
	}

	protected virtual string ComputeDisplayName()
	{
		return Title;
	}

	[SpecialName]
	private void SetItemType(string value)
	{
		itemType = value;
	}

	/// <summary>
	/// Runs on a thread-pool thread; if computing the name fails, the exception message is shown as
	/// the name.
	/// </summary>
	private void UpdateDisplayName()
	{
		try
		{
			string name = ComputeDisplayName();
			lock (syncRoot)
			{
				displayName = name;
			}
		}
		catch (Exception ex)
		{
			lock (syncRoot)
			{
				displayName = ex.Message;
			}
		}
	}
}

/// <summary>
/// Tree node that groups a server's databases and offers the server-level menu.
/// </summary>
internal class DatabasesNode2 : TreeItem, IKeyedItem
{
	private static Bitmap icon;

	private readonly IServer server;

	public override string Title => "数据库";

	public override Image Icon
	{
		get
		{
			// The icon is loaded once and then shared by every instance through the static field.
			if (icon == null)
			{
				icon = IconResources.GetDatabasesFolderIcon();
			}
			return icon;
		}
	}

	[SpecialName]
	public IServer Container()
	{
		return server;
	}

	internal DatabasesNode2(IServer server)
		: base("databases")
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
	}

	public override NamedItem GetSettings()
	{
		return null;
	}

	/// <summary>
	/// Builds new command objects on each call. The utilities submenu gets its restore and top
	/// tools after being added, which still takes effect because the menu holds that same object.
	/// </summary>
	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu initWindowsMenu = new InitWindowsMenu();
		initWindowsMenu.Add(new NewDatabaseCommand
		{
			IsVisible = true
		});
		initWindowsMenu.Add(new DisconnectMenuItem
		{
			IsVisible = true
		});
		initWindowsMenu.Add(new RefreshMenuItem());
		initWindowsMenu.Add(new ShellTool2
		{
			IsVisible = true
		});
		MongoUtilitiesCommand item = new MongoUtilitiesCommand(new MenuCommand[0])
		{
			IsVisible = true
		};
		initWindowsMenu.Add(item);
		item.Subcommands.Add(new MongoRestoreTool());
		item.Subcommands.Add(new MongoTopTool());
		initWindowsMenu.Add(new NewConnectionCommand
		{
			IsVisible = true
		});
		return initWindowsMenu;
	}
}

/// <summary>
/// Carries the message for a collection name that is already in use.
/// </summary>
internal class CollectionExistsException : Exception
{
	internal CollectionExistsException(string name)
		: base(string.Format("Collection '{0}' already exists in database.", name))
	{
	}
}

/// <summary>
/// Carries the message for a view name that is already in use.
/// </summary>
internal class ViewExistsException : Exception
{
	internal ViewExistsException(string name)
		: base(string.Format("View '{0}' already exists in database.", name))
	{
	}
}

/// <summary>
/// Writes stored JavaScript functions as documents in the system.js collection, with the function
/// name as _id.
/// </summary>
internal class JavaScriptFunctionWriter : IClassSink
{
	private readonly IDatabase database;

	internal JavaScriptFunctionWriter(IDatabase database)
	{
		if (database == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = database;
	}

	/// <summary>
	/// Deletes the system.js document whose _id equals the binding's Title; when no document
	/// matches, nothing is removed.
	/// </summary>
	public void SetClass(IEntityBinding document)
	{
		database.GetCollection("system.js").Remove(Query.EQ("_id", document.Title));
	}

	public void UpdateClass(IEntityBinding document, FunctionProperties function)
	{
		Save(function, false);
	}

	public void AddClass(FunctionProperties function)
	{
		Save(function, true);
	}

	/// <summary>
	/// Adding requires that no document with this _id exists, and updating requires that one does;
	/// otherwise FunctionExistsException or FunctionMissingException is thrown. On update the
	/// fetched document is reused, so fields other than value are kept. Save then replaces the
	/// document by _id or inserts the new one.
	/// </summary>
	private void Save(FunctionProperties function, bool isNew)
	{
		MongoCollection<BsonDocument> mongoCollection = database.GetCollection("system.js");
		BsonDocument bsonDocument = mongoCollection.FindOne(Query.EQ("_id", function.GetName()));
		if (isNew && bsonDocument != null)
		{
			throw new FunctionExistsException(function.GetName());
		}
		if (!isNew && bsonDocument == null)
		{
			throw new FunctionMissingException(function.GetName());
		}
		if (isNew)
		{
			bsonDocument = new BsonDocument("_id", function.GetName());
		}
		bsonDocument["value"] = new BsonJavaScript(function.GetFunctionName());
		mongoCollection.Save(bsonDocument);
	}
}

internal class FunctionExistsException : Exception
{
	internal FunctionExistsException(string name)
		: base(string.Format("Function '{0}' already exists!", name))
	{
	}
}

internal class FunctionMissingException : Exception
{
	internal FunctionMissingException(string name)
		: base(string.Format("Function '{0}' doesn't exist!", name))
	{
	}
}

/// <summary>
/// Reads every system.js document into FunctionProperties, taking _id as the name and value as the
/// JavaScript code.
/// </summary>
internal class JavaScriptFunctionReader : IClassSource
{
	private readonly IDatabase database;

	internal JavaScriptFunctionReader(IDatabase database)
	{
		if (database == null)
		{
			throw new ArgumentNullException("databaseEngine");
		}
		this.database = database;
	}

	public IEnumerable<FunctionProperties> GetClasses()
	{
		List<FunctionProperties> list = new List<FunctionProperties>();
		try
		{
			foreach (BsonDocument item in database.GetCollection("system.js").FindAll())
			{
				item.TryGetElement("_id", out var idElement);
				// AsString and AsBsonJavaScript throw InvalidCastException when a stored value has
				// a different BSON type.
				FunctionProperties function = new FunctionProperties(idElement.Value.AsString);
				item.TryGetElement("value", out var valueElement);
				function.SetFunctionName(valueElement.Value.AsBsonJavaScript.Code);
				list.Add(function);
			}
			return list;
		}
		catch (MongoQueryException queryException)
		{
			// Query errors accepted by HasQueryErrorCode and the two Atlas restriction cases end
			// the loop and return the functions read so far; any other error propagates.
			if (!MongoErrorCodes.HasQueryErrorCode(queryException))
			{
				throw;
			}
		}
		catch (MongoCommandException commandException)
		{
			if (!MongoErrorCodes.IsAtlasQueryRestricted(commandException) && !MongoErrorCodes.IsAtlasRawAdminRestricted(commandException))
			{
				throw;
			}
		}
		return list;
	}
}
