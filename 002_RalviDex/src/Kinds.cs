/// <summary>Output flavour of documents (digit style, encoding, JSON dialect).</summary>
internal enum CredentialSet
{
	KeepEasternArabic,
	KeepStandard,
	KeepBoth,
	NotSet,
	Utf8,
	MongoDBExtendedJson,
	RelaxedJSON,
	ShellJavaScriptSerializer
}

/// <summary>Authentication mechanism or built-in role a credential names.</summary>
internal enum MongoRole
{
	None,
	X509,
	MongoDbAws,
	ScramSha1,
	ScramSha256,
	MongoDbCr,
	Plain,
	Gssapi,
	MongodbAws,
	MongodbCr,
	MongodbX509,
	Custom,
	Default,
	MONGODB_CR,
	MONGODB_AWS,
	SCRAM_SHA_1,
	SCRAM_SHA_256,
	PLAIN,
	GSSAPI,
	ClusterManager,
	ClusterMonitor,
	ClusterAdmin,
	Read,
	ReadWrite,
	DbAdmin,
	Root,
	MongoCr,
	Aws,
	Sharded,
	Replica,
	Legacy,
	LdapPlain,
	Talnelio,
	MongoDbX509
}

/// <summary>Kind of a translated SQL statement or export expression.</summary>
internal enum ExprKind
{
	none,
	Csv,
	Export,
	Default,
	Query,
	Insert,
	Delete,
	Update
}

/// <summary>What happened in the tree or list a listener watches.</summary>
internal enum ActionKind
{
	Reload,
	Add,
	Rename,
	Remove,
	Open,
	ConnectionChanged,
	SearchStarted,
	Reloaded,
	SearchFinished,
	Removed,
	SelectionChanged,
	Loaded
}

/// <summary>Read preference of a connection.</summary>
internal enum ReadPreference2
{
	Unspecified,
	Primary,
	Secondary,
	PrimaryPreferred,
	SecondaryPreferred,
	Nearest,
	DEFAULT,
	PRIMARY,
	PRIMARY_PREFERRED,
	SECONDARY,
	SECONDARY_PREFERRED,
	NEAREST
}

/// <summary>Replica member state or kind of a tree item.</summary>
internal enum ValueKind
{
	Nop,
	Startup,
	Primary,
	Secondary,
	Recovering,
	Startup2,
	Unknown,
	Arbiter,
	Down,
	Rollback,
	Removed,
	Collection,
	Database,
	View,
	Index,
	User,
	Role,
	Function,
	GridFs,
	Document,
	Field
}

/// <summary>Menu set the user asked for.</summary>
internal enum RequestedMode
{
	Default,
	ReadOnly,
	Extended,
	Reduced,
	Standard
}

/// <summary>Page or part of a collection tab that changed.</summary>
internal enum ObjectNode
{
	SelectedIndex,
	Indexes,
	ScriptMessage,
	Columns,
	ActivePage,
	Values,
	Sample,
	Documents
}

/// <summary>How a panel is docked.</summary>
internal enum ModeKind2
{
	Tabbed,
	Floating,
	DockedLeft,
	DockedRight,
	None,
	Mode1,
	Mode2,
	Mode3,
	Mode4,
	Mode5,
	Mode6,
	Mode7,
	Fixed
}

/// <summary>Read mode of the import or level of a log line.</summary>
internal enum LogLevel2
{
	Balanced,
	Text,
	Json,
	Binary,
	Default,
	Debug,
	Information,
	Warning,
	Error
}

/// <summary>Where imported files come from.</summary>
internal enum ImportMode
{
	DirectoryItems,
	FileSystem,
	File,
	Folder
}

/// <summary>Stage a command or form reports.</summary>
internal enum CommandKind
{
	Completed,
	Failed,
	Refreshed,
	FormClosing,
	AfterClosing,
	SizeChanged
}

/// <summary>Line ending or separator choice.</summary>
internal enum ValueFlag
{
	None,
	Row,
	Use,
	RowLTNCR,
	UseLTNCR,
	CRLF,
	Comma,
	Space,
	Pipe,
	Hash
}

/// <summary>State of a running job or page of the import wizard.</summary>
internal enum ConnectionState
{
	Completed,
	Idle,
	Running,
	Paused,
	Stopping,
	Stopped,
	Failed,
	General,
	Parameters,
	Database,
	Selection,
	Mapping,
	Options,
	Progress
}

/// <summary>What changed about a tree node.</summary>
internal enum ChangeKind2
{
	Selection,
	Content,
	Added,
	Removed,
	Updated,
	Selected,
	Changed
}

/// <summary>Where a shortcut applies, or the resource kind of a privilege.</summary>
[System.Flags]
internal enum ActionFilter
{
	Common = 1,
	Browser = 2,
	Editor = 4,
	Script = 8,
	AnyResource = 16,
	Cluster = 32,
	Collection = 64,
	Database = 128
}

/// <summary>Authentication mechanism picked in the connection editor.</summary>
internal enum TokenKind
{
	None
}

/// <summary>Outcome of a dialog step.</summary>
internal enum ResultCode
{
	Success
}

/// <summary>Resource kind of a privilege.</summary>
internal enum PrivilegeKind
{
	Database,
	Cluster,
	AnyResource,
	Field,
	All,
	None
}

/// <summary>Answer to a close or confirm question.</summary>
internal enum CloseChoice
{
	Success,
	Failure,
	Cancel,
	Yes,
	Save,
	Discard,
	No
}

/// <summary>Connection type stored in settings.</summary>
internal enum ServerType
{
	StandaloneHost,
	ReplicaSet,
	ShardRouter,
	MongoSrv
}

/// <summary>Order in which documents are scanned.</summary>
internal enum ScanOrder
{
	Ascending,
	Descending,
	Sample,
	All
}

/// <summary>State of a background job.</summary>
internal enum RawState
{
	Idle,
	Running,
	Paused,
	Stopping,
	Stopped,
	Failed,
	Completed
}

/// <summary>Page of the map-reduce or export settings.</summary>
internal enum QueryFilter
{
	General,
	Query,
	Names,
	InputFolder,
	OutputFolder,
	Format,
	Count
}

/// <summary>Class of a character when splitting words.</summary>
internal enum Punct
{
	None,
	Punct,
	Space
}

/// <summary>Colour theme.</summary>
internal enum PlatformKind
{
	Dark,
	Blue,
	Caramel,
	Yellow,
	Light
}

/// <summary>Set of menu items shown.</summary>
internal enum MenuItemSet
{
	Extended,
	Reduced,
	Standard
}

/// <summary>State of a hosted page or process. Three states; the other names are the callers' names for them.</summary>
internal enum HostState
{
	Updated,
	Running,
	Closed,
	Started = Running,
	Stopped = Closed,
	Idle = Updated,
	Refreshed = Running,
	Changed = Updated
}

/// <summary>Stage of an export or archive job.</summary>
internal enum ExportStep
{
	Initialized,
	PageChanged,
	Cancelled,
	Started,
	Finished,
	Progressed,
	Refreshed,
	Idle
}

/// <summary>Kind of a progress message.</summary>
internal enum DetailInfo
{
	Error,
	Info,
	Warning,
	Success,
	Timestamp
}

/// <summary>Item of a file browser entry that changed.</summary>
internal enum DataItem
{
	Name
}

/// <summary>Licence edition or TLS validation choice.</summary>
internal enum ChoiceKind
{
	CompletedValidConnections,
	Full,
	SkipServerCertificateValidation,
	SkipHostNameValidation,
	Basic,
	Standard,
	Extended
}

/// <summary>Cache or flag choice of a connection setting.</summary>
internal enum CacheMode
{
	Basic,
	Extended,
	Memory,
	Disk,
	None,
	True,
	False,
	NotSet,
	Default,
	Enabled,
	Disabled
}

/// <summary>Kind of SQL statement.</summary>
internal enum StatementKind
{
	Select,
	Update,
	Delete,
	Insert,
	Unknown
}

/// <summary>Output format of a dump.</summary>
internal enum OutputFormat
{
	Text,
	Json,
	Default,
	Binary
}

/// <summary>Text encoding or read preference read from a setting.</summary>
internal enum EncodingKind
{
	Utf8,
	Unicode,
	Default,
	Primary,
	SecondaryPreferred,
	Secondary
}

/// <summary>Edition and state bits of a licence key; the named editions share the bit values the key text uses.</summary>
[System.Flags]
internal enum LicenseFlags
{
	VALUE0 = 0,
	VALUE1 = 1, Basic = 1,
	VALUE2 = 2, Standard = 2,
	VALUE4 = 4, Extended = 4,
	VALUE8 = 8, Plus = 8,
	VALUE16 = 16, Ultimate = 16,
	VALUE32 = 32, Subscription = 32,
	VALUE64 = 64, Restored = 64,
	VALUE128 = 128,
	VALUE256 = 256,
	VALUE512 = 512
}

/// <summary>Option bits of a grid or tree item; callers give them by value.</summary>
[System.Flags]
internal enum ItemFlags
{
	None = 0
}

/// <summary>Kind of reader a document filter needs; Default is the plain one.</summary>
internal enum IndexCollection
{
	Default
}

/// <summary>How documents or settings are shown.</summary>
public enum ViewMode
{
	Tree,
	Table,
	Text,
	Properties,
	Data,
	Simple,
	Advanced,
	Columns,
	Cells,
	JSON,
	Excel
}

/// <summary>Read preference, authentication or time display choice shown in a list.</summary>
internal enum DisplayMode
{
	Primary,
	PrimaryPreferred,
	Secondary,
	SecondaryPreferred,
	Nearest,
	Unspecified,
	Default,
	Auto,
	Local,
	Talnelio,
	MongoDBX509,
	MongoDBCR,
	ScramSha1,
	Tree,
	Text,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5,
	const_6 = 6
}

/// <summary>What happened to an item of a list, or the kind of a message.</summary>
internal enum MessageKind
{
	Unlinked,
	Swapped,
	Added,
	Removed,
	Changed,
	Released,
	Cleared,
	Refreshed,
	SelectionChanged,
	SelectionReset,
	CurrentChanged,
	DocumentChanged,
	None,
	Info,
	Warning,
	Error,
	Progress,
	Status,
	Completed,
	Success
}

/// <summary>Order of names or fields.</summary>
internal enum SortOrder
{
	Descending,
	None,
	Alphabetical,
	Custom,
	Unsorted,
	Name,
	ProjectionAndName,
	Size,
	Count,
	Created,
	Modified,
	Type
}

/// <summary>Answer the user gave a dialog.</summary>
internal enum DialogChoice
{
	Success,
	Failure,
	Cancel,
	Yes,
	No
}

/// <summary>Page of a settings editor or wizard.</summary>
internal enum PageKind
{
	Simple,
	Advanced,
	General,
	Content,
	Connection,
	Source,
	Target,
	Options,
	Fields,
	Finish,
	Database,
	Collection,
	Document,
	Import,
	View,
	UserDefined
}
