// Enums the program names but no part declares; members are the ones its files use.

public enum ActivePageKind
{
	Documents = 0,
	Properties = 1,
	Data = 2,
	Stats = 3,
	Validation = 4,
	UseRecent = 5,
	Unknown = 6,
	Tabular = 7,
	Index = 8,
	CollectionValidator = 9,
	Overview = 10
}

public enum AlternateHandling
{
	Default = 0,
	NonIgnorable = 1,
	Shifted = 2
}

public enum AlternateMode
{
	NonIgnorable = 0,
	Default2 = 1,
	Shifted = 2,
	const_0 = 0
}

public enum AuthenticationSetting
{
	None = 0,
	Basic = 1,
	Integrated = 2,
	Certificate = 3,
	Native = 4,
	DotNet = 5,
	Java = 6,
	Python = 7
}

public enum ChangeType
{
	Warn = 0,
	Error = 1,
	None = 2,
	const_0 = 0
}

public enum ClusterKind
{
	Direct = 0,
	Custom2 = 1,
	Group = 2,
	Stored = 3,
	Default2 = 4
}

public enum CollectionAction
{
	Create = 0,
	Drop = 1,
	Find = 2,
	Rename = 3,
	Stats = 4
}

public enum ConfirmationResult
{
	Yes2 = 0,
	No2 = 1,
	Cancel2 = 2,
	Yes = 3,
	No = 4,
	Cancel = 5
}

public enum ConnectionEventKind
{
	Updated = 0,
	Refreshed = 1,
	Removed = 2,
	Added = 3,
	Collapsed = 4,
	Changed = 5,
	Renamed = 6
}

public enum ConnectionTopology
{
	Standalone = 0,
	DnsSeedlist = 1,
	ReplicaSet = 2,
	ShardedCluster = 3
}

public enum EditMode
{
	Properties = 0,
	Data2 = 1
}

public enum EncodingMode
{
	None = 0,
	Punct = 1,
	Space = 2
}

public enum ViewEditorMode
{
	const_0 = 0,
	const_1 = 1
}

[System.Flags]
public enum BuiltInRoles
{
	flag_0 = 0,
	flag_1 = 1 << 0,
	flag_2 = 1 << 1,
	flag_3 = 1 << 2,
	flag_4 = 1 << 3,
	flag_5 = 1 << 4,
	flag_6 = 1 << 5,
	flag_7 = 1 << 6,
	flag_8 = 1 << 7,
	flag_9 = 1 << 8,
	flag_10 = 1 << 9,
	flag_11 = 1 << 10,
	flag_12 = 1 << 11,
	flag_13 = 1 << 12,
	flag_14 = 1 << 13,
	flag_15 = 1 << 14,
	flag_16 = 1 << 15
}

public enum Enum56
{
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4
}

public enum Enum63
{
	const_0 = 0
}

public enum CpuArchitecture
{
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3
}

public enum EventKind
{
	Select = 0,
	Connected = 1
}

public enum EventKind2
{
	Opened = 0,
	LayoutChanged = 1,
	Closed = 2,
	Refreshed = 3,
	Saved = 4,
	Initialized = 5,
	StepChanged = 6,
	Cancelled = 7,
	ExportStarted = 8,
	ExportFinished = 9
}

public enum ExistingUserKind
{
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum ExportMessageKind
{
	Highlight = 0,
	Normal = 1,
	Error = 2
}

public enum FileKind
{
	SET = 0,
	UM = 1,
	Json = 2,
	Csv = 3
}

public enum FileKindModel
{
	Json = 0,
	Csv = 1
}

public enum HighlightMode
{
	const_0 = 0,
	const_7 = 7
}

public enum ImportPage
{
	UserDefined = 0,
	Database = 1,
	Collection = 2,
	Document = 3,
	Import = 4,
	View = 5,
	SourceFile = 6,
	CsvFileOptions = 7,
	CsvCollectionOptions = 8,
	JsonOptions = 9,
	ImportOptions = 10,
	Log = 11
}

public enum ItemChangeType
{
	Moved = 0,
	Pinned = 1,
	Locked = 2,
	Unpinned = 3,
	Shown = 4,
	Unlocked = 5,
	Removed = 6,
	Hidden = 7,
	Added = 8,
	Selected = 9,
	Cleared = 10,
	Updated = 11,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5,
	const_7 = 7
}

public enum ItemKind
{
	Details = 0,
	Summary = 1,
	Added = 2,
	Removed = 3,
	const_0 = 0,
	const_1 = 1
}

public enum ItemMode
{
	Added = 0,
	Removed = 1,
	Updated = 2,
	Refreshed = 3,
	Reload = 4,
	Expand = 5,
	const_2 = 2
}

public enum ItemStatus
{
	None = 0,
	Pending = 1,
	Loading = 2,
	Loaded = 3,
	Partial = 4,
	Failed = 5,
	Cancelled = 6
}

public enum MatchKind
{
	VisibleAndSelected = 0,
	Hidden = 1,
	Partial = 2,
	Visible = 3,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum MemberState
{
	Startup = 0,
	Primary = 1,
	Secondary = 2,
	Recovering = 3,
	Startup2 = 4,
	Unknown = 5,
	Arbiter = 6,
	Down = 7,
	Rollback = 8,
	Removed = 9,
	Fatal = 10
}

public enum ModelChangeKind
{
	Removed = 0,
	Added = 1,
	Renamed = 2,
	Changed = 3,
	Refreshed = 4,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3
}

public enum ModelCommandKind
{
	Load = 0,
	Execute = 1
}

public enum NodeState
{
	Unchecked = 0,
	Checked = 1,
	Indeterminate = 2,
	CurrentDocument = 3,
	AllDocuments = 4,
	CurrentQuery = 5
}

public enum OperationKind
{
	CurrentChanged = 0,
	EntriesReloaded = 1,
	StateChanged = 2,
	CommandsChanged = 3,
	Cleared = 4,
	Removed = 5
}

public enum PageKindModel
{
	Fields = 0,
	Connection = 1,
	Source = 2,
	Target = 3,
	Options = 4,
	Finish = 5
}

public enum PageOpenMode
{
	Filter = 0,
	MainTab = 1,
	FindTab = 2,
	ServerInfoTab = 3,
	ValidationTab = 4,
	RecentTab = 5,
	LastUsed = 6
}

public enum PrivilegeAction
{
	Find = 0,
	Insert = 1,
	Remove = 2,
	Update = 3,
	ChangeCustomData = 4,
	ChangeOwnCustomData = 5,
	ChangeOwnPassword = 6,
	ChangePassword = 7,
	CreateCollection = 8,
	CreateIndex = 9,
	CreateRole = 10,
	CreateUser = 11,
	DropCollection = 12,
	DropRole = 13,
	DropUser = 14,
	EmptyCapped = 15,
	EnableProfiler = 16,
	GrantRole = 17,
	KillCursors = 18,
	RevokeRole = 19,
	Unlock = 20,
	ViewRole = 21,
	ViewUser = 22,
	AuthSchemaUpgrade = 23,
	CleanupOrphaned = 24,
	CpuProfiler = 25,
	Inprog = 26,
	InvalidateUserCache = 27,
	Killop = 28,
	PlanCacheRead = 29,
	PlanCacheWrite = 30,
	StorageDetails = 31,
	AppendOplogNote = 32,
	ReplSetConfigure = 33,
	ReplSetGetStatus = 34,
	ReplSetHeartbeat = 35,
	ReplSetStateChange = 36,
	Resync = 37,
	AddShard = 38,
	EnableSharding = 39,
	FlushRouterConfig = 40,
	GetShardMap = 41,
	GetShardVersion = 42,
	ListShards = 43,
	MoveChunk = 44,
	RemoveShard = 45,
	ShardingState = 46,
	SplitChunk = 47,
	SplitVector = 48,
	ApplicationMessage = 49,
	CloseAllDatabases = 50,
	CollMod = 51,
	Compact = 52,
	ConnPoolSync = 53,
	ConvertToCapped = 54,
	DropDatabase = 55,
	DropIndex = 56,
	Fsync = 57,
	GetParameter = 58,
	HostInfo = 59,
	LogRotate = 60,
	ReIndex = 61,
	RenameCollectionSameDB = 62,
	RepairDatabase = 63,
	SetParameter = 64,
	Shutdown = 65,
	Touch = 66,
	CollStats = 67,
	ConnPoolStats = 68,
	CursorInfo = 69,
	DbHash = 70,
	DbStats = 71,
	DiagLogging = 72,
	GetCmdLineOpts = 73,
	GetLog = 74,
	IndexStats = 75,
	ListDatabases = 76,
	Netstat = 77,
	ServerStatus = 78,
	Validate = 79,
	Top = 80,
	AnyAction = 81,
	InternalAction = 82,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5,
	const_6 = 6,
	const_7 = 7,
	const_8 = 8,
	const_9 = 9,
	const_10 = 10,
	const_11 = 11,
	const_12 = 12,
	const_13 = 13,
	const_14 = 14,
	const_15 = 15,
	const_16 = 16,
	const_17 = 17,
	const_18 = 18,
	const_19 = 19,
	const_20 = 20,
	const_21 = 21,
	const_22 = 22,
	const_23 = 23,
	const_24 = 24,
	const_25 = 25,
	const_26 = 26,
	const_27 = 27,
	const_28 = 28,
	const_29 = 29,
	const_30 = 30,
	const_31 = 31,
	const_32 = 32,
	const_33 = 33,
	const_34 = 34,
	const_35 = 35,
	const_36 = 36,
	const_37 = 37,
	const_38 = 38,
	const_39 = 39,
	const_40 = 40,
	const_41 = 41,
	const_42 = 42,
	const_43 = 43,
	const_44 = 44,
	const_45 = 45,
	const_46 = 46,
	const_47 = 47,
	const_48 = 48,
	const_49 = 49,
	const_50 = 50,
	const_51 = 51,
	const_52 = 52,
	const_53 = 53,
	const_54 = 54,
	const_55 = 55,
	const_56 = 56,
	const_57 = 57,
	const_58 = 58,
	const_59 = 59,
	const_60 = 60,
	const_61 = 61,
	const_62 = 62,
	const_63 = 63,
	const_64 = 64,
	const_65 = 65,
	const_66 = 66,
	const_67 = 67,
	const_68 = 68,
	const_69 = 69,
	const_70 = 70,
	const_71 = 71,
	const_72 = 72,
	const_73 = 73,
	const_74 = 74,
	const_75 = 75,
	const_76 = 76,
	const_77 = 77,
	const_78 = 78,
	const_79 = 79,
	const_80 = 80,
	const_81 = 81,
	const_82 = 82
}

public enum PrivilegeResource
{
	Database = 0,
	Cluster = 1,
	AnyResource = 2,
	Collection = 0
}

public enum PrivilegeResourceType
{
	Collection = 0,
	Cluster = 1,
	AnyResource = 2,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum RemoveMode
{
	rmCurrent = 0,
	rmAll = 1,
	rmFiltered = 2,
	Default = 3,
	Compact = 4,
	Expanded = 5
}

public enum ReplicaSetState
{
	Unknown = 0,
	Startup = 1,
	Primary = 2,
	Secondary = 3,
	Recovering = 4,
	Startup2 = 5,
	Arbiter = 6,
	Down = 7,
	Rollback = 8,
	Removed = 9,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5,
	const_6 = 6,
	const_7 = 7,
	const_8 = 8,
	const_9 = 9
}

[System.Flags]
public enum RoleFlag
{
	None = 0,
	flag_0 = 0,
	flag_1 = 1 << 0,
	flag_2 = 1 << 1,
	flag_3 = 1 << 2,
	flag_4 = 1 << 3,
	flag_5 = 1 << 4,
	flag_6 = 1 << 5,
	flag_7 = 1 << 6,
	flag_8 = 1 << 7,
	flag_9 = 1 << 8
}

[System.Flags]
public enum RoleFlags
{
	flag_0 = 0,
	flag_1 = 1 << 0,
	flag_2 = 1 << 1,
	flag_3 = 1 << 2,
	flag_4 = 1 << 3,
	flag_5 = 1 << 4,
	flag_6 = 1 << 5,
	flag_7 = 1 << 6,
	flag_8 = 1 << 7,
	flag_9 = 1 << 8
}

[System.Flags]
public enum RoleKind
{
	flag_0 = 0,
	flag_1 = 1 << 0,
	flag_2 = 1 << 1,
	flag_3 = 1 << 2,
	flag_4 = 1 << 3,
	flag_5 = 1 << 4,
	flag_6 = 1 << 5,
	flag_7 = 1 << 6,
	flag_8 = 1 << 7,
	flag_9 = 1 << 8,
	flag_10 = 1 << 9,
	flag_11 = 1 << 10,
	flag_12 = 1 << 11,
	flag_13 = 1 << 12,
	flag_14 = 1 << 13,
	flag_15 = 1 << 14,
	flag_16 = 1 << 15
}

public enum ScriptFormat
{
	Shell = 0,
	Find = 1,
	Drop = 2,
	Create = 3
}

public enum ScriptKind
{
	Create = 0,
	Update = 1,
	Drop = 2,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum ScriptType
{
	Create = 0,
	Update = 1,
	Drop = 2,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum ServerSortOrder
{
	Alphabetical = 0,
	const_1 = 1
}

public enum Severity
{
	Low = 0,
	Medium = 1,
	High = 2,
	Info = 3
}

public enum SortKind
{
	None = 0,
	Name = 1,
	Size = 2,
	Count = 3,
	Created = 4,
	Modified = 5,
	Type = 6,
	Shell = 7
}

public enum StepState
{
	Expanded = 0,
	Collapsed = 1,
	Hidden = 2
}

public enum StorageKind
{
	SET = 0,
	UM = 1
}

public enum StorageMode
{
	Default = 0
}

[System.Flags]
public enum SummaryOptions
{
	None = 0,
	SummarizeArrays = 1,
	SummarizeDocuments = 2,
	SummarizeBinary = 4,
	RID = 8,
	CreationDate = 16,
	ModificationDate = 32
}

public enum TableAction
{
	IndexChanged = 0,
	PageChanged = 1,
	const_0 = 0,
	const_1 = 1
}

public enum TableEditorEvent
{
	TableActivePageChanged = 0,
	SelectedIndexChanged = 1,
	TableIndexChanged = 2,
	StatsRequested = 3,
	DataLoadingStarted = 4,
	DataLoadingCompleted = 5,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5
}

public enum TargetKind
{
	None = 0,
	Ascending = 1,
	Descending = 2,
	Natural = 3,
	const_0 = 0
}

public enum ThemeChoice
{
	Flat = 0,
	Black = 1,
	Blue = 2,
	Caramel = 3,
	MoneyTwins = 4
}

public enum UserKind
{
	ReadOnly = 0,
	RoleBased = 1,
	UserInfo = 2,
	const_0 = 0,
	const_1 = 1,
	const_2 = 2
}

public enum ValidationLevel
{
	Strict = 0
}

public enum ViewEventKind
{
	SelectionChanged = 0
}

public enum ViewMatchMode
{
	Exact = 0,
	Partial = 1,
	Any = 2
}

public enum ViewPageKind
{
	SourceDatabaseType = 0,
	SqlServerDatabase = 1,
	MySqlDatabase = 2,
	SourceObjects = 3,
	SelectedTables = 4,
	ImportOptions = 5,
	ImportLog = 6,
	Range = 7,
	Empty = 8,
	Waiting = 9,
	Progress = 10,
	Content = 11,
	Error = 12,
	Cancelled = 13
}

public enum WorkState
{
	const_0 = 0,
	const_1 = 1,
	const_2 = 2,
	const_3 = 3,
	const_4 = 4,
	const_5 = 5,
	const_6 = 6
}

public enum TabKind
{
	SortOrder = 0
}

