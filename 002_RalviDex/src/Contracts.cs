/*
 * Declares the contracts the program is built on: view and editor interfaces that hand out
 * bindings for form controls, data-source and session interfaces for MongoDB and MySQL work,
 * callback delegates, and small enums for authentication, cluster layout, BSON value kinds and
 * wizard pages. These are declarations only, with no state or logic. Many interfaces pair Add… and
 * Remove… methods that take a delegate declared in the same file, so listeners are attached and
 * detached through matching calls. DialogContext is the factory side: it turns DevExpress and
 * WinForms controls into the binding types that the view interfaces return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MongoDB.Bson;
using MySql.Data.MySqlClient;
using SolbeDex.MongoDB.Common;

/// <summary>
/// Inherits IFormLayout, so an implementer must also supply Open, Close, GetState, GetMode and the
/// listener pair alongside these three members.
/// </summary>
internal interface IDialogView : IFormLayout
{
    void SetDatabase(string database);
    IColumnView GetSession();
    TextBinding GetOptions();
}

/// <summary>
/// The credential is read and written as an IRetryPolicy. IsEnabled and IsValid are separate
/// queries, and the contract does not tie one to the other.
/// </summary>
internal interface Account
{
    IRetryPolicy GetCredential();
    void Reset();
    void SetCredential(IRetryPolicy credential);
    bool IsEnabled();
    bool IsValid();
}

/// <summary>
/// Both strings are passed by ref, so a handler can replace either of the caller's variables as
/// well as returning a bool. When several handlers are combined into one delegate, each sees the
/// strings the previous one left, and the caller gets only the last handler's return value.
/// </summary>
internal delegate bool IDeletable(ref string first, ref string second);

/// <summary>
/// Several names share a number, which C# permits. A value then has no single name, so
/// Enum.ToString or Enum.GetName on 1 may give MONGODB_CR, const_1, MongoCr, MongoDbCr or
/// UserPassword, and code that displays or stores names should not rely on which.
/// </summary>
internal enum AuthMechanism : int
{
    None = 0,
    MONGODB_CR = 1,
    SCRAM_SHA_1 = 2,
    SCRAM_SHA_256 = 3,
    PLAIN = 4,
    GSSAPI = 5,
    X509 = 6,
    /// <summary>
    /// No alias below maps to 7, so MONGODB_AWS is the only name for that value. The suffix of a
    /// const_ name matches its value only up to const_2: const_3 is 4 (PLAIN) and const_5 is 6
    /// (X509).
    /// </summary>
    MONGODB_AWS = 7,
    // 003's names for the same mechanisms
    const_0 = None, const_1 = MONGODB_CR, const_2 = SCRAM_SHA_1, const_3 = PLAIN, const_4 = GSSAPI, const_5 = X509,
    /// <summary>
    /// All of these resolve to 1, so a switch can use only one of MongoCr, MongoDbCr, UserPassword
    /// and MONGODB_CR as a case label; naming two is a duplicate-label compile error.
    /// </summary>
    MongoCr = MONGODB_CR, MongoDbCr = MONGODB_CR, UserPassword = MONGODB_CR,
    /// <summary>
    /// Each alias takes its value from the upper-case member it names, so ScramSha256 is 3 and
    /// Gssapi is 5, and Enum.GetValues returns these numbers more than once.
    /// </summary>
    ScramSha1 = SCRAM_SHA_1, ScramSha256 = SCRAM_SHA_256, Plain = PLAIN, Gssapi = GSSAPI,
}

internal delegate void StateChangedHandler();

internal interface CommandBase3
{
    void Initialize();
    void Rename(IPageReader reader);
    void Detach(IPageReader reader);
}

/// <summary>
/// Follows the Try pattern, with the bool reporting success. C# requires every handler to assign
/// roles before returning, even when it returns false.
/// </summary>
internal delegate bool RolesLookupHandler(string name, out IReadOnlyList<string> roles);

/// <summary>
/// GetTimeouts returns the same TimeKind type that IDataSource and IQueryService read and write, so
/// one value can be handed between these contracts unchanged.
/// </summary>
internal interface IHostEnvironment
{
    void SetHost(string host);
    string GetHost();
    Platform GetPlatform();
    TimeKind GetTimeouts();
    bool IsSecure();
    bool UseCompression();
    bool AllowInvalidCertificate();
    bool IsReadOnly();
}

/// <summary>
/// Because this delegate is public, it compiles only if IPageFlags is public too; C# rejects a
/// parameter type that is less accessible than its delegate. The other public delegates in this
/// file take no parameters, so the rule does not reach them.
/// </summary>
public delegate void VisibilityChangedHandler(IPageFlags flags);

/// <summary>
/// Combines IPageCollectionView and IDataNode. Its getters return four shapes: plain string
/// sequences, TextObservable and BoolSetting wrappers, and a single IntegerValue from GetLevel.
/// </summary>
internal interface IItemSource : IPageCollectionView, IDataNode
{
    void AddItems(IDocumentEntry entry, IEnumerable<string> items);
    void AddKey(string key);
    void RemoveKey(string key);
    IEnumerable<string> GetKeys();
    IEnumerable<string> GetValues();
    TextObservable GetIndexes();
    IEnumerable<string> GetNames();
    BoolSetting GetField();
    BoolSetting GetFieldMeta();
    BoolSetting GetFieldOptions();
    TextObservable GetFilters();
    IEnumerable<string> GetSortKeys();
    BoolSetting GetSortField();
    TextObservable GetSecondaryIndexes();
    IEnumerable<string> GetAliases();
    BoolSetting GetAlias2();
    IntegerValue GetLevel();
}

internal interface IFlagProvider
{
    bool IsEnabledState();
}

internal delegate void StatusHandler(string text, bool value);

internal interface RegistryBase
{
    void Accept(IFolderView view);
}

internal delegate void ReadyCallback();

internal delegate void LineHandler(string line);

/// <summary>
/// Native is 0, so an unassigned RuntimeKind field, or default(RuntimeKind), reads as Native.
/// </summary>
internal enum RuntimeKind : int
{
    Native = 0,
    Net = 1,
    Java = 2,
    Python = 3,
}

internal delegate void CompletedCallback(LoadOperation operation);

/// <summary>
/// SetLimit takes a plain int with no range fixed here, so each implementation decides what zero or
/// a negative limit means. GetPageSize returns a SpinBinding, the type DialogContext builds from a
/// SpinEdit or BarEditItem.
/// </summary>
internal interface IUsageDisplay : IWidget
{
    void Clear();
    void SetColumns(IReadOnlyList<SegmentGroup> columns, string text);
    void SetLimit(int limit);
    IColumnView GetRefreshAction();
    IColumnView GetFilterText();
    IFieldList GetSortOrder();
    CheckBinding GetSelectedRows();
    CheckBinding GetChangedRows();
    CheckBinding GetInsertedRows();
    CheckBinding GetDeletedRows();
    SpinBinding GetPageSize();
    CheckBinding GetRowCount();
}

/// <summary>
/// The only contract here that returns a MySql.Data MySqlConnection. Nothing in the interface makes
/// GetConnection depend on Connect having been called first. Table and row listeners are attached
/// and detached through the two Add/Remove pairs.
/// </summary>
internal interface IItemSource2
{
    void Connect();
    IEnumerable<string> GetDatabaseNames();
    void Disconnect();
    MySqlConnection GetConnection();
    TextObservable GetTables();
    IntegerValue GetTableSchema();
    TextObservable GetViews();
    TextObservable GetProcedures();
    TextObservable GetFunctions();
    IntegerValue GetTriggers();
    void AddTableHandler(VoidHandler handler);
    void RemoveTableHandler(VoidHandler handler);
    void AddRowHandler(FlushCallback handler);
    void RemoveRowHandler(FlushCallback handler);
}

/// <summary>
/// Takes an array, so a handler must cope with zero, one or many nodes; an empty array is a valid
/// argument as far as the type goes.
/// </summary>
internal delegate void SelectionChangedHandler(INodeBase[] nodes);

/// <summary>
/// Adding takes an IDocumentEntry but removing takes an IBindable6, so the caller needs a different
/// object to undo an add than it used to make it.
/// </summary>
internal interface IEditorView : IDataNode
{
    void AddItem(IDocumentEntry entry);
    void RemoveItem(IBindable6 item);
    IEditorState GetItemSource();
    IEditorState GetItemTarget();
    TextObservable GetColumns();
    TextObservable GetHeaders();
    void AddSelectionHandler(ItemHandler handler);
    void RemoveSelectionHandler(ItemHandler handler);
}

/// <summary>
/// GetColor returns Color?, which lets an implementation report no colour as null; callers should
/// check HasValue before using it. Fill returns an IRowCounter of the type that Register accepts.
/// The suffix has a getter only, unlike the default name and the prefix.
/// </summary>
internal interface IFileManager
{
    void Store(INodeBase node);
    string Load(string name);
    bool Contains(string name);
    void Remove(string name);
    IRowCounter Fill(string name, DataTable table);
    void Register(IRowCounter counter);
    string Serialize(Account account);
    Color? GetColor();
    string GetDefaultName();
    void SetDefaultName(string name);
    string GetPrefix();
    void SetPrefix(string prefix);
    string GetSuffix();
}

/// <summary>
/// IsAllowed and IsDenied are separate calls on the same pair of arguments. The contract lets both
/// return true or both return false, so a caller that combines them must choose which result wins.
/// </summary>
internal interface IModelMapper
{
    bool IsAllowed(ConnectionSettings6 settings, ServerProfile view);
    bool IsDenied(ConnectionSettings6 settings, ServerProfile view);
}

internal delegate void CancelHandler3();

internal delegate void ReloadedHandler();

internal interface IJob : IPageActions
{
    void AddEntry(IDocumentEntry entry, string name);
    StateNotifier GetEntries();
    TextObservable GetTitle();
    ObservableValues GetSelection();
    TextObservable GetFooter();
    IColumnInfo GetStatus();
}

internal delegate void PairHandler(string text, int value);

internal delegate void StringHandler4(string text);

/// <summary>
/// SetFlag takes a name, but GetFlag takes none, so a caller cannot select a flag by name when
/// reading back through this contract.
/// </summary>
internal interface IRunner
{
    void SetFlag(string name, bool value);
    bool GetFlag();
}

internal delegate void ClearHandler2();

/// <summary>
/// Import takes the path first and Export takes it second, so arguments must not be copied between
/// the two calls by position.
/// </summary>
internal interface IndexWriterBase
{
    void Import(string path, QueryState state);
    void Export(IUserEditor editor, string path);
}

/// <summary>
/// Values run from 0 to 5 without gaps in declared order, so they convert to and from an int index.
/// FileType, at 0, is also the default value.
/// </summary>
internal enum FileTypePage : int
{
    FileType = 0,
    CsvFileOptions = 1,
    CsvCollectionOptions = 2,
    JsonFileOptions = 3,
    ImportOptions = 4,
    Log = 5,
}

/// <summary>
/// Unbind receives only the node, so an implementation has to find the bound view from the node
/// alone.
/// </summary>
internal interface ViewContext
{
    void Bind(IDataNode node, IWidget view);
    void Unbind(IDataNode node);
}

/// <summary>
/// The numbering belongs to this enum. Converting a MongoDB.Bson BsonType by its number gives a
/// different member than converting by name; for example, BsonType.String is 2, but String here is
/// 3, and 2 here is Decimal128.
/// </summary>
internal enum BsonKind : int
{
    Unknown = 0,
    Double = 1,
    Decimal128 = 2,
    String = 3,
    Document = 4,
    Array = 5,
    Binary = 6,
    ObjectId = 7,
    Boolean = 8,
    DateTime = 9,
    RegularExpression = 10,
    JavaScript = 11,
    Symbol = 12,
    JavaScriptWithScope = 13,
    Int32 = 14,
    Timestamp = 15,
    Int64 = 16,
    Null = 17,
    MinKey = 18,
    MaxKey = 19,
    Undefined = 20,
}

internal delegate void EditorChangedHandler(CodeEditor editor);

/// <summary>
/// Object ids come back as MongoDB.Bson BsonObjectId values. Name, namespace, owner, index options
/// and collation fields each have a matching setter.
/// </summary>
internal interface IImportJob : IPageActions
{
    void AddField(IDocumentEntry entry, string name);
    bool IsUnique();
    ImportMode GetIndexOptions();
    void SetIndexOptions(ImportMode mode);
    IEnumerable<string> GetCollationFields();
    void SetCollationFields(IEnumerable<string> fields);
    string GetName();
    void SetName(string name);
    string GetNamespace();
    void SetNamespace(string value);
    string GetOwner();
    void SetOwner(string owner);
    BoolSetting GetDocument();
    IEnumerable<string> GetFieldNames();
    IEnumerable<BsonObjectId> GetObjectIds();
}

internal delegate void IntHandler3(int value);

internal interface BaseHandler
{
    bool Find(IUserEditor editor, string name);
}

/// <summary>
/// AddServer returns a bool, so an implementation can refuse an entry, while SetServerAt replaces a
/// server by position. Seven Add…/Remove… pairs cover state, completion, error, log, progress,
/// close and open callbacks, each with its own delegate type.
/// </summary>
internal interface IWizardPage : IDataNode
{
    bool AddServer(IDocumentEntry entry, IUserEditor editor);
    void SetServerAt(int index, NamedSetting setting);
    IEditorState GetHosts();
    IEditorState GetPorts();
    IEditorState GetUsers();
    IEditorState GetRoles();
    PageSourceKind GetCluster();
    ExportFormat GetReadPreference();
    void SetReadPreference(ExportFormat preference);
    TextObservable GetServerName();
    TextObservable GetServerType();
    string[] GetTags();
    TextObservable GetAddress();
    string[] GetAddresses();
    TextObservable GetReplicaSetName();
    string[] GetEndpoints();
    IntegerValue GetPort();
    BoolSetting GetDatabase();
    List<List<string>> GetRows();
    IList<NamedSetting> GetServers();
    IEnumerable<string> GetWarnings();
    List<List<string>> GetResultRows();
    ObservableValues GetResultSet();
    TextObservable GetResultText();
    string[] GetParameters();
    BoolSetting GetTimeout();
    TextObservable GetSchema();
    IEnumerable<string> GetColumnNames();
    BoolSetting GetIndexName();
    TextObservable GetIndexKey();
    TextObservable GetIndexFilter();
    IEnumerable<string> GetIndexNames();
    void AddStateChangedHandler(StateChangedHandler handler);
    void RemoveStateChangedHandler(StateChangedHandler handler);
    void AddCompletedHandler(ReloadedHandler handler);
    void RemoveCompletedHandler(ReloadedHandler handler);
    void AddErrorHandler(PlainHandler handler);
    void RemoveErrorHandler(PlainHandler handler);
    void AddLogHandler(ItemIndexHandler handler);
    void RemoveLogHandler(ItemIndexHandler handler);
    void AddProgressHandler(PageClosedHandler handler);
    void RemoveProgressHandler(PageClosedHandler handler);
    void AddCloseHandler(PageNotifyHandler handler);
    void RemoveCloseHandler(PageNotifyHandler handler);
    void AddOpenHandler(NotifyHandler handler);
    void RemoveOpenHandler(NotifyHandler handler);
}

/// <summary>
/// ServerMode has the same four names with the same numbers, so an explicit cast such as
/// (ServerMode)clusterType maps each member to its namesake. ClusterType is public, while
/// ServerMode is internal.
/// </summary>
public enum ClusterType : int
{
    StandaloneHost = 0,
    ReplicaSet = 1,
    ShardRouter = 2,
    MongoSrv = 3,
}

internal interface IEditorHost : IPageActions
{
    void AddServerNode(IUserEditor editor);
    string GetName();
    TextObservable GetSchema();
    BoolSetting GetStatus();
}

/// <summary>
/// Each target, an IUserEditor or an ICollectionHandle, has a plain overload and one with filter,
/// projection and sort as BsonDocument values plus skip and limit as ints. The types alone do not
/// rule out negative skip or limit values.
/// </summary>
internal interface Dispatcher
{
    void Dispatch(IUserEditor editor);
    void Dispatch(ICollectionHandle collection);
    void Dispatch(IUserEditor editor, BsonDocument filter, BsonDocument projection, BsonDocument sort, int skip, int limit);
    void Dispatch(ICollectionHandle collection, BsonDocument filter, BsonDocument projection, BsonDocument sort, int skip, int limit);
    void Dispatch(IDocumentSource2 source);
    string GetServerName();
    void SetServerName(string name);
}

internal delegate void CompletionHandler();

/// <summary>
/// Base of five view interfaces in this file: IDialogView, IBindableView, IFormNotifier,
/// IBrowserView and ISettingsView. Listeners given to AddListener are taken off again through
/// RemoveListener.
/// </summary>
internal interface IFormLayout
{
    void Open();
    void Close();
    IColumnView GetState();
    IColumnView GetMode();
    void AddListener(ValidateHandler handler);
    void RemoveListener(ValidateHandler handler);
}

/// <summary>
/// AddIndex places an entry at an int position, while BuildIndex and DropIndex take no arguments
/// and so act on whatever the implementation currently holds.
/// </summary>
internal interface ProfileModel : IDataNode
{
    void AddIndex(IDocumentEntry entry, int position, string name);
    IEditorState GetIndexes();
    TextObservable GetIndexType();
    TextObservable GetIndexUnique();
    TextObservable GetIndexSparse();
    TextObservable GetIndexHidden();
    TextObservable GetIndexExpiry();
    TextObservable GetIndexBackground();
    BoolSetting GetIndexDefinition();
    IntegerValue GetIndexStats();
    TextObservable GetIndexName();
    IEnumerable<string> GetIndexFields();
    TextObservable GetIndexPartial();
    IEnumerable<string> GetIndexKeys();
    TextObservable GetIndexCollation();
    TextObservable GetIndexWeights();
    IDocumentBatch2 GetIndexOptions();
    void BuildIndex();
    void DropIndex();
    string GetServerName();
    void SetServerName(string name);
    string GetIndexLabel();
    void AddIndexHandler(PageRecordHandler handler);
    void RemoveIndexHandler(PageRecordHandler handler);
}

/// <summary>
/// None is 0, so a collation setting that has never been assigned reads as None rather than as a
/// real choice.
/// </summary>
internal enum CollationAlternate : int
{
    None = 0,
    NonIgnorable = 1,
    Shifted = 2,
}

internal interface IViewHost : IWidget
{
    void Save();
    void SetUserRole(string role, bool enabled);
    void Revert();
    IColumnView GetUserName();
    IColumnView GetPassword();
    IFieldList GetDatabase();
    TextBinding GetMechanism();
    CheckBinding GetSelectedRows();
    CheckBinding GetEditedRows();
    CheckBinding GetDeletedRows();
    SpinBinding GetPageSize();
}

/// <summary>
/// Handlers must assign cancel, as C# requires for out parameters. When several handlers are
/// combined, all of them write the same variable, so only the last handler's value reaches the
/// caller.
/// </summary>
internal delegate void PageChangeQuery(out bool cancel);

/// <summary>
/// As with CollationAlternate, None is the 0 default that an unassigned field holds.
/// </summary>
internal enum CollationSpacing : int
{
    None = 0,
    Punct = 1,
    Space = 2,
}

internal interface IBindableView : IFormLayout
{
    TextBinding LoadFirst();
    TextBinding LoadNext();
    TextBinding LoadPrevious();
}

internal delegate void ClearedHandler();

internal delegate void LongHandler(long value);

/// <summary>
/// Returned by IIndexEditor.DetailsViewValue. It mixes IFieldList and CheckBinding getters, which
/// are types that DialogContext creates from combo and check controls.
/// </summary>
internal interface ButtonPanelBase
{
    IFieldList GetFieldName();
    IFieldList GetFieldType();
    CheckBinding GetFieldLength();
    IFieldList GetFieldDefault();
    CheckBinding GetFieldNullable();
    IFieldList GetFieldKey();
    IFieldList GetFieldExtra();
    CheckBinding GetFieldComment();
    CheckBinding GetFieldCollation();
}

/// <summary>
/// The minimum and maximum counts are independent ints, and nothing in the contract requires the
/// minimum to be no larger than the maximum.
/// </summary>
internal interface IPoolInfo
{
    IEnumerable<DocumentQuery> GetFieldItems();
    string GetName();
    int GetMinCount();
    int GetMaxCount();
}

/// <summary>
/// Both type parameters are covariant, so an IBindingSource&lt;Derived, T&gt; can be assigned where
/// an IBindingSource&lt;Base, T&gt; is expected. The class constraints keep both arguments
/// reference types, the only kind that variance applies to.
/// </summary>
internal interface IBindingSource<out TFirst, out TSecond> where TFirst : class where TSecond : class
{
    TFirst GetFirst();
    TSecond GetSecond();
}

/// <summary>
/// Each method wraps one control in a binding object. The editor and spin overloads also take the
/// LabelControl shown beside the control, while bar items, buttons and link labels are wrapped
/// alone. CreateBarItemAdapterWithFlag adds a bool to the plain bar-item variant.
/// </summary>
internal interface DialogContext
{
    TextBinding CreateBarEditValue(BarEditItem item);
    TextBinding CreateTextAdapter(TextEdit edit, LabelControl label);
    TextBinding CreateLabeledValueAdapter(CodeEditor editor, LabelControl label);
    SpinBinding CreateBarEditCommand(BarEditItem item);
    SpinBinding CreateSpinAdapter(SpinEdit edit, LabelControl label);
    IFieldList CreateComboAdapter(ComboBoxEdit edit, LabelControl label);
    IFieldList CreateBarEditSelector(BarEditItem item);
    CheckBinding CreateCheckAdapter(CheckEdit edit, LabelControl label);
    ButtonSet CreateControlWrapper(Control control);
    ColorEditorModel CreateColorAdapter(ColorEdit edit, LabelControl label);
    IRoleSelector CreateButtonEditAdapter(ButtonEdit edit, LabelControl label);
    IColumnView CreateBarItemAdapter(BarItem item);
    IColumnView CreateBarItemAdapterWithFlag(BarItem item, bool flag);
    IColumnView CreateSimpleButtonAdapter(SimpleButton button);
    IColumnView CreateLinkLabelAdapter(LinkLabel label);
    IColumnView CreateHyperlinkAdapter(HyperlinkLabelControl label);
}

/// <summary>
/// Derives from IDisposable, so owners should release it with Dispose or a using block once done.
/// Error listeners are detached through RemoveErrorListener.
/// </summary>
internal interface IDataSource : IDisposable
{
    void Open();
    void SetReadOnly(bool readOnly);
    void SetTimeout(string name, int timeout);
    TimeKind GetTimeouts();
    void SetTimeouts(TimeKind timeouts);
    void AddErrorListener(PageEntryHandler handler);
    void RemoveErrorListener(PageEntryHandler handler);
}

internal delegate void ChangeObserver(ContextHolder10 context);

internal delegate void ActionCallback();

public delegate void FocusEvent();

internal interface SubscriptionBase
{
    void Save(IGridNodeView view);
}

internal interface IFormNotifier : IFormLayout
{
    void Refresh(IEnumerable<string> items);
}

/// <summary>
/// The two Try methods report success through their bool, and C# makes every implementation assign
/// the out values even when it returns false.
/// </summary>
internal interface ReaderBase
{
    void Reset();
    void Advance();
    bool TryParseRange(string text, out int start, out int end);
    void Rewind();
    bool TryParseName(string text, out string name);
}

/// <summary>
/// The widest contract here. It exposes setters for table, collation, indexes and cells, and
/// getters that return a binding for each toolbar item, editor and spin box. Page switching is tied
/// to PageChangeQuery, so handlers added through AddPageChangeQuery can set cancel before the
/// active page changes.
/// </summary>
internal interface IIndexEditor : IWidget
{
    void Prepare();
    void Commit();
    void SetTableName(string name);
    void Discard();
    void SetCollation(string collation);
    void SetFlags(bool first, bool second, bool third);
    void SetIndexes(IEnumerable<TableEditorIndex> indexes);
    void AddIndex(TableEditorIndex index);
    void SetSortField(string field, int direction);
    void SetColumns(IEnumerable<string> columns);
    void SetDatabaseName(string name);
    void SetKeys(IEnumerable<string> keys);
    void SetValues(IEnumerable<string> values);
    void SetCellText(int index, string text);
    void SetCellValue(int index, string text, bool first, bool second);
    TableEditorActivePage GetActivePage();
    void SetActivePage(TableEditorActivePage page);
    TableEditorIndex GetSelectedIndex();
    void SetSelectedIndex(TableEditorIndex index);
    IColumnView RefreshKeyItemValue();
    TextBinding TitleEditValue();
    IColumnView SearchButtonValue();
    IColumnView SearchAction();
    IColumnView NewItemValue();
    IColumnView OpenItemValue();
    IColumnView SaveItemValue();
    SpinBinding ZoomSpinValue();
    IColumnView ZoomItemValue();
    IColumnView RefreshItemValue();
    IColumnView CancelItemValue();
    IColumnView ExportItemValue();
    IColumnView FilterItemValue();
    IColumnView ShowIndexItemValue();
    IColumnView ContentItemValue();
    TextBinding ScriptTextBoxValue();
    TextBinding FilterTextBoxValue();
    TextBinding QueryTextBoxValue();
    IColumnView ApplyButtonValue();
    IColumnView ResetButtonValue();
    ButtonSet ResultLabelValue();
    SpinBinding PageSizeSpinValue();
    SpinBinding LimitSpinValue();
    IColumnView CopyItemValue();
    IPageSet ValueLayoutValue();
    IFieldList ScriptComboValue();
    IFieldList SortComboValue();
    TextBinding ScriptEditorValue();
    TextBinding NameEditorValue();
    IFieldList TypeComboValue();
    SpinBinding PageSpinValue();
    ButtonPanelBase DetailsViewValue();
    ICursorControl ImageTreeViewValue();
    void SetTreeMessage(string message);
    void SetScriptMessage(string message);
    bool IsSidePanelVisible();
    void SetSidePanelState(bool visible);
    IColumnView AddIndexItemValue();
    IDocumentEditor4 IndexService();
    ICursorSession ResultPanelProperty();
    void AddContentRequested(EntryEventHandler handler);
    void RemoveContentRequested(EntryEventHandler handler);
    void AddItemInvoked(CountCallback handler);
    void RemoveItemInvoked(CountCallback handler);
    void AddPageChangeQuery(PageChangeQuery handler);
    void RemovePageChangeQuery(PageChangeQuery handler);
}

internal delegate void ResultHandler2(string text);

/// <summary>
/// Row and column counts are plain ints, and HasRows and HasErrors are separate queries from them.
/// </summary>
internal interface SourceModel : IPageActions
{
    string GetQueryText();
    string GetResultText();
    int GetRowCount();
    int GetColumnCount();
    bool HasRows();
    bool HasErrors();
    IEditorState GetResultHandler();
    IEditorState GetErrorHandler();
}

internal interface ILabelProvider
{
    string GetDisplayName();
}

internal interface IBrowserView : IFormLayout
{
    void AddTag(string tag);
}

internal delegate void StringHandler32(string text);

public delegate void Callback();

internal interface ISettingsView : IFormLayout
{
    void SetDocumentFields(IEnumerable<string> fields);
    TextBinding GetDocumentFirst();
    TextBinding GetDocumentPrevious();
    TextBinding GetDocumentNext();
    SpinBinding GetDocumentCount();
    CheckBinding GetDocumentAt();
    SpinBinding GetDocumentIndex();
}

/// <summary>
/// Timeout, retries and port are uint, so negative values cannot be represented. Values above 65535
/// still fit the port type, so the type alone does not keep a port in range. Host name and retries
/// are read-only here.
/// </summary>
internal interface SshConnectorBase
{
    void Lock();
    void Unlock();
    void Clear();
    void Reset();
    uint GetTimeout();
    uint GetRetries();
    void SetTimeout(uint timeout);
    string GetHostName();
    uint GetPort();
    void SetPort(uint port);
    string GetUserName();
    void SetUserName(string userName);
    string GetPassword();
    void SetPassword(string password);
    bool IsEnabled();
    void SetEnabled(bool enabled);
    string GetFileName();
    void SetFileName(string fileName);
    string GetFolder();
    void SetFolder(string folder);
}

internal delegate void IOpenSource(string path, bool value);

internal interface IItemListView : IPageCollectionView, IDataNode
{
    void AddDocument(IUserStore store);
    IntegerValue GetDocumentSource();
    BoolSetting GetDocumentPath();
    ObservableValues GetDocumentMeta();
    TextObservable GetDocumentValue();
    IEnumerable<ConnectionCredentials> GetDocumentItems();
    void AddDocumentHandler(StartHandler2 handler);
    void RemoveDocumentHandler(StartHandler2 handler);
}

/// <summary>
/// Create is 0, so an unassigned CollectionOperation field reads as Create.
/// </summary>
internal enum CollectionOperation : int
{
    Create = 0,
    Drop = 1,
    Stats = 2,
    Find = 3,
    Rename = 4,
}

public delegate void ChangeHandler();

internal delegate void SavedEventHandler(IGridNodeView view);

internal interface SourceNode : IPageActions
{
    void InsertAll(IEnumerable<IBindable6> items);
    IEnumerable<string> GetInsertedIds();
}

/// <summary>
/// Mirrors ClusterType's members and numbers for internal use.
/// </summary>
internal enum ServerMode : int
{
    StandaloneHost = 0,
    ReplicaSet = 1,
    ShardRouter = 2,
    MongoSrv = 3,
}

internal delegate void ICellSource();

/// <summary>
/// Offers both Close and Dispose, and the session type is stored as a BsonKind. Being IDisposable,
/// it should still be disposed when finished.
/// </summary>
internal interface IQueryService : IDisposable
{
    void SetAutoCommit(bool value);
    void SetAutoRollback(bool value);
    void SetTimeout(string name, int timeout);
    bool Enlist(bool value);
    void Close();
    string GetSessionId();
    void SetSessionId(string sessionId);
    bool IsActive();
    void SetActive(bool active);
    object GetContext();
    void SetContext(object context);
    BsonKind GetSessionType();
    void SetSessionType(BsonKind kind);
    TimeKind GetTimeouts();
    void SetTimeouts(TimeKind timeouts);
    SelectionScope GetOptions();
    void SetOptions(SelectionScope options);
    ParseCallback GetLog();
    void SetLog(ParseCallback log);
}

internal delegate void DiscardHandler();

internal interface BindingNode : INodeBase, IPageEntryProvider
{
    ScriptBuilder GetDocumentRoot();
    bool IsDocumentValid();
}

internal delegate void EndMarkerHandler(int value);

internal delegate void ClickHandler3(IRunner runner);

/// <summary>
/// A delegate that returns a sequence. If several handlers are combined, the caller receives only
/// the last handler's result, so suggestions from the others are lost.
/// </summary>
internal delegate IEnumerable<LabelledValue> AutocompleteSource(string text, string context);

internal delegate void ItemEventHandler();

/// <summary>
/// Handle and HandleWith differ only in the extra TaggedItem, so the tagged form can act on an item
/// without a tag registered earlier through AddHandler.
/// </summary>
internal interface IIndexNotifier
{
    void AddHandler(TaggedItem item);
    void Handle(IBindable6 item);
    void HandleWith(IBindable6 item, TaggedItem tag);
}

internal delegate void ChangedHandler();

internal delegate void ICloseSource(string name, int value);

internal delegate void ISortSource(IEnumerable<ExportRequest> requests);

public delegate void StoppedHandler();
