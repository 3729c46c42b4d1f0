/*
 * Declares contracts only: interfaces, delegate signatures and enums, with no executable code, so
 * the behaviour behind each member lives in the types that implement or invoke them. View-side
 * contracts cover titles, loading indicators, selection, enabled and visible flags. Data-side
 * contracts pass MongoDB.Bson values such as BsonDocument, BsonValue and BsonObjectId to insert,
 * find, delete and index documents. Many interfaces pair an Add method with a Remove method taking
 * the same delegate type, so a caller subscribes a handler and later unsubscribes it through the
 * matching method. IPageTable hands out an IPageDocumentStore and IPageCatalogWriter hands out an
 * IPageStore2, which ties view contracts to storage contracts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MongoDB.Bson;

/// <summary>
/// Collects the operations a page view exposes. Loading state is split into ShowLoading and
/// HideLoading, and selection round-trips as a ControlLayout, so a value read with GetSelection has
/// the type SetSelection accepts.
/// </summary>
internal interface IPageView
{
    void Initialize();
    void Refresh();
    void BindItems(ItemList items);
    void BindRecord(INodeBase node);
    void SetTitle(string title);
    void ShowLoading();
    void HideLoading();
    void ShowMessage(string message);
    void SetPageIndex(int index);
    void SetEnabled(bool enabled);
    ControlLayout GetSelection();
    void SetSelection(ControlLayout value);
    /// <summary>
    /// AddItem2, RemoveItem, UpdateItem and SelectItem take a CompleteHandler delegate rather than
    /// an item value, so the item change reaches the implementer only through that delegate.
    /// </summary>
    void AddItem2(CompleteHandler e);
    void RemoveItem(CompleteHandler e);
    void UpdateItem(CompleteHandler e);
    void SelectItem(CompleteHandler e);
    void AttachHandler(ExpressionHandler e);
    void DetachHandler(ExpressionHandler handler);
}

/// <summary>
/// Has the same shape as Func&lt;string, bool&gt; but is a distinct delegate type, so an existing
/// Func&lt;string, bool&gt; instance cannot be assigned to it without wrapping, for example new
/// PageFilterPredicate(f).
/// </summary>
internal delegate bool PageFilterPredicate(string value);

/// <summary>
/// Returns nothing and hands back the names through an out parameter. The language requires the
/// target method to assign names before it returns, and the caller must supply a variable, as in
/// provider(out var names).
/// </summary>
internal delegate void PageNamesProvider(out IEnumerable<string> names);

internal interface IPageNameList : IPageActions
{
    /// <summary>
    /// The input element type (IGridNodeView) differs from what GetNames yields (string), so the
    /// names are not simply the items passed in.
    /// </summary>
    void SetItems(IEnumerable<IGridNodeView> items);
    IEnumerable<string> GetNames();
}

internal interface IPageOptions2 : IPageActions
{
    void SetOwner(IDocumentEntry owner);
    bool IsEnabled();
    string GetTitle();
    string[] GetTags();
    string GetPath();
    void SetPath(string value);
    string GetKey();
    void SetKey(string value);
    bool IsVisible();
    void SetVisible(bool value);
}

/// <summary>
/// Groups bindings of three kinds (IFieldList, SpinBinding, TextBinding) with one listener pair
/// that takes OutStringsHandler.
/// </summary>
internal interface IPageStore2
{
    IFieldList GetPrimary();
    SpinBinding GetCache();
    TextBinding GetName();
    TextBinding GetLabel();
    SpinBinding GetTimeoutSeconds();
    IFieldList GetOwner();
    void AddListener(OutStringsHandler listener);
    void RemoveListener(OutStringsHandler listener);
}

internal interface IPageSettings2
{
    string GetHost();
    void SetHost(string value);
    string GetUser();
    void SetUser(string value);
    string GetPassword();
    void SetPassword(string value);
    /// <summary>
    /// The port is a plain int, so the contract itself does not restrict values to the TCP port
    /// range of 0 to 65535.
    /// </summary>
    int GetPort();
    void SetPort(int value);
    /// <summary>
    /// Shows the file dialog. The path is passed by reference: it is the initial file name and, on
    /// confirmation, receives the chosen one; false means the dialog was cancelled.
    /// </summary>
    bool ShowDialog(ref string path);
}

/// <summary>
/// Extends IDataNode. IsRunning and GetElapsed are separate reads, so a caller that needs both gets
/// them through two calls. The four Add/Remove pairs each use a different delegate type, so a
/// handler written for one pair cannot be registered on another.
/// </summary>
internal interface IPageCollectionView : IDataNode
{
    void SetOwner(IDocumentEntry owner);
    bool IsRunning();
    TimeSpan GetElapsed();
    IEditorState GetFirstCursor();
    IEditorState GetSecondCursor();
    IEditorState GetThirdCursor();
    void AddFilter(ReloadHandler2 handler);
    void RemoveFilter(ReloadHandler2 handler);
    void AddSorter(ReadyHandler handler);
    void RemoveSorter(ReadyHandler handler);
    void AddProjection(TextHandler4 handler);
    void RemoveProjection(TextHandler4 handler);
    void AddIndex(StringActionHandler handler);
    void RemoveIndex(StringActionHandler handler);
}

/// <summary>
/// IPageGroupList declares a parameterless GetGroups with a different return type (RoleDocument
/// instead of TaggedItem). A class implementing both interfaces must therefore implement at least
/// one of them explicitly, because C# cannot overload on return type alone.
/// </summary>
internal interface IPageGroupSource
{
    IEnumerable<TaggedItem> GetGroups();
}

/// <summary>
/// Like PageRefreshHandler, PageCompleteHandler, PageClosedHandler, PageResetHandler,
/// PageStartHandler, PageCompletedHandler and PageEndHandler, this has the shape of Action. Each is
/// still its own type, so an instance of one cannot be assigned to another directly.
/// </summary>
internal delegate void PageRowHandler();

internal interface IPageGroupList
{
    IEnumerable<RoleDocument> GetGroups();
}

internal delegate void PageLogHandler(string text);

/// <summary>
/// Names can be both set and read, but aliases only have a setter, so this contract gives no way to
/// read them back.
/// </summary>
internal interface IPageNameCollection : IFormLayout
{
    void SetNames(IReadOnlyList<string> value);
    IReadOnlyList<string> GetNames();
    void SetAliases(IReadOnlyList<string> value);
}

internal delegate void PageRefreshHandler();

internal delegate void PageRecordHandler(ContextHolder6 context);

internal interface IPageBinder2
{
    void BindOwner(IDocumentEntry owner);
}

internal delegate void PageCompleteHandler();

/// <summary>
/// Places connection lifecycle members (SetConnectionString, Open, Disconnect) next to page members
/// and six indexed IColumnView getters. The interface itself fixes no call order between them.
/// </summary>
internal interface IPageRepository : IWidget
{
    void Open();
    void SetConnectionString(string connectionString);
    void BeginUpdate();
    void Disconnect();
    void ClearPages();
    /// <summary>
    /// Columns and rows arrive as single strings rather than collections, together with a starting
    /// row index and a BsonDocument. RemovePage identifies a page by one unique name instead of the
    /// path and table name used here.
    /// </summary>
    void InsertPage(string path, string tableName, string columns, string rows, int startRowIndex, BsonDocument bsonDocument);
    void RemovePage(string uniqueName);
    IColumnView GetFirstIndex();
    IColumnView GetSecondIndex();
    IColumnView GetThirdIndex();
    IColumnView GetFourthIndex();
    IColumnView GetFifthIndex();
    IColumnView GetSixthIndex();
    IFieldList GetPrimaryStore();
    TextBinding GetReadStore();
    TextBinding GetWriteStore();
    SpinBinding GetFirstCollection();
    SpinBinding GetSecondCollection();
    IColumnView GetLogIndex();
    string GetName();
    void SetName(string value);
    int GetCount();
    void SetCount(int value);
    void AddHandler(ItemCallback e);
    void RemoveHandler(ItemCallback e);
}

internal interface IPageMapper
{
    void MapRecord(INodeBase node, MenuNode menu);
}

internal delegate void PageSizeHandler(int first, int second);

/// <summary>
/// Members take implicit underlying values from FileType = 0 to Log = 5. If these values are stored
/// or compared as numbers, inserting a member in the middle shifts every later value.
/// </summary>
internal enum PageSourceKind
{
    FileType,
    CsvFileOptions,
    CsvCollectionOptions,
    JsonFileOptions,
    ImportOptions,
    Log,
}

internal delegate void PageClosedHandler();

/// <summary>
/// Declares a Dispose method but does not inherit IDisposable. A value typed only as IPageDisposer
/// therefore cannot be used in a using statement; Dispose must be called explicitly.
/// </summary>
internal interface IPageDisposer
{
    void Dispose();
}

/// <summary>
/// Combines document writes (insert, update, delete by id, batch insert), lookups, index creation
/// and credentials with read-only state queries and four Add/Remove handler pairs, each using its
/// own delegate type.
/// </summary>
internal interface IPageDocumentStore
{
    void SetFlag(bool value);
    void SetMode(IDocumentEditor2 item);
    void InsertDocument(BsonDocument bsonDocument);
    void UpdateDocument(BsonDocument bsonDocument2);
    /// <summary>
    /// Deletion takes BsonValue ids rather than documents. Because the parameter is
    /// IEnumerable&lt;BsonValue&gt; and the return is void, this method converts as a method group
    /// to PageBatchHandler, for example PageBatchHandler h = store.DeleteDocuments.
    /// </summary>
    void DeleteDocuments(IEnumerable<BsonValue> ids);
    BsonDocument FindDocument(BsonDocument bsonDocument3, string name, BsonValue bsonValue, ExportScope scope);
    void SetField(BsonDocument bsonDocument4, string name2, BsonValue bsonValue2);
    void SetFlagField(BsonDocument bsonDocument5, string name3, bool value, ExportScope scope2);
    void DeleteByName(string value);
    void SetValue(string columnName, BsonValue bsonValue3);
    /// <summary>
    /// Overload resolution picks between the two CreateIndex forms by argument count. Passing an
    /// ICollectionHandle as the second argument selects the three-parameter form.
    /// </summary>
    void CreateIndex(IUserStore store, IEnumerable<string> columnNames);
    void CreateIndex(IUserStore store, ICollectionHandle collection, IEnumerable<string> columnNames2);
    void InsertBatch(IList<BsonDocument> documents);
    /// <summary>
    /// The new count is a 64-bit long, unlike IPageCursor.SetLimit, which takes an int. A value
    /// such as 3,000,000,000 fits here but exceeds int's maximum of 2,147,483,647.
    /// </summary>
    void SetLimit(string collectionName, long newCount);
    void Clear();
    IList<BsonDocument> FindAll(string collectionName3);
    void Flush();
    void SetCredentials(CredentialSet source);
    TextObservable GetFirstQuery();
    TextObservable GetSecondQuery();
    IntegerValue GetCursor();
    IEditorState GetFirstField();
    IEditorState GetSecondField();
    IEditorState GetThirdField();
    IEditorState GetFourthField();
    bool IsOpen();
    bool IsClosed();
    bool IsEmpty();
    Platform GetPlatform();
    TimeKind GetStatus();
    int GetTotal();
    SortMode GetInfo();
    CredentialSet GetCredentials();
    string GetDescription();
    int GetSize();
    bool IsBusy();
    IEnumerable<string> GetNames();
    bool IsValid();
    IPathReceiver GetCollection();
    void SetCollection(IPathReceiver value);
    IValueSetter2 GetFilter();
    void SetFilter(IValueSetter2 value);
    void AddCompleteHandler(PageCompletedHandler e);
    void RemoveCompleteHandler(PageCompletedHandler e);
    void AddErrorHandler(BatchHandler e);
    void RemoveErrorHandler(BatchHandler e);
    void AddProgressHandler(StringHandler2 e);
    void RemoveProgressHandler(StringHandler2 handler);
    void AddStartHandler(StartHandler handler);
    void RemoveStartHandler(StartHandler handler);
    void AddCloseHandler(CompletedHandler handler);
    void RemoveCloseHandler(CompletedHandler handler);
}

internal interface IPageValueSource
{
    IUserStore GetValue();
}

/// <summary>
/// PageCountHandler, PageTotalHandler and PageIndexHandler share this signature of one int and no
/// result. Being distinct types, one converts to another only by wrapping, for example new
/// PageCountHandler(h.Invoke).
/// </summary>
internal delegate void PageDeleteHandler(int count);

internal interface IPageDeleteSink
{
    void Delete(IUserEditor e);
}

/// <summary>
/// Implicit values are Create = 0, Drop = 1, Find = 2. PageWriteMode numbers its members
/// differently, so casting between the two enums by number maps PageOperation.Drop (1) to
/// PageWriteMode.Update and PageOperation.Find (2) to PageWriteMode.Drop.
/// </summary>
internal enum PageOperation
{
    Create,
    Drop,
    Find,
}

internal delegate void PageCountHandler(int count);

internal interface IPageSink
{
    /// <summary>
    /// Write takes only a query and Read only a node view, while Transfer takes both together.
    /// </summary>
    void Write(DocumentQuery query);
    void Read(INodeView2 e);
    void Transfer(INodeView2 e, DocumentQuery resultMessage);
}

internal interface IPageColorProvider
{
    /// <summary>
    /// Both members take a CommandResult, so a caller can ask whether a result has a colour before
    /// requesting the System.Drawing.Color for it.
    /// </summary>
    bool IsColored(CommandResult group);
    Color GetColor(CommandResult result);
}

internal interface IPageTimer : IWidget
{
    IColumnView GetFirstTime();
    IColumnView GetSecondTime();
    IColumnView GetThirdTime();
    void Start();
    void SetLabel(string value);
    void SetTag(string value);
    /// <summary>
    /// The interval is a TimeSpan, so callers pass a unit-explicit value such as
    /// TimeSpan.FromSeconds(5) rather than a bare number.
    /// </summary>
    void SetInterval(TimeSpan value);
    void Stop();
}

internal interface IPageLogger : IFormLayout
{
    IColumnView GetLogView();
    /// <summary>
    /// LogWithDetail adds a detail string to the same message-and-outcome pair this method records.
    /// </summary>
    void Log(string name, bool value);
    void LogWithDetail(string message, bool success, string detail);
}

/// <summary>
/// The time arrives as an already formatted string rather than a DateTime, so any formatting
/// happens before this delegate is invoked.
/// </summary>
internal delegate void PageLogWriter(int index, string timeString, string text, bool result);

internal interface IPageMetadata
{
    string GetName();
    IEnumerable<ConnectionTarget> GetItems();
    void AddHandler(RefreshHandler2 e);
    void RemoveHandler(RefreshHandler2 handler);
}

internal interface IPageIndexSet : IDataNode
{
    /// <summary>
    /// Returns the indexes as an array, while AddIndex and RemoveIndex work on one LegendEntry at a
    /// time.
    /// </summary>
    LegendEntry[] GetIndexes();
    void AddIndex(LegendEntry value);
    void RemoveIndex(LegendEntry value2);
    IEditorState GetFirstKey();
    IEditorState GetSecondKey();
    IEditorState GetThirdKey();
    IEditorState GetFourthKey();
    IEditorState GetFifthKey();
    TextObservable GetFirstValue();
    TextObservable GetSecondValue();
    TextObservable GetThirdValue();
    BoolSetting GetFirstOrder();
    BoolSetting GetSecondOrder();
    IEditorState GetName();
    string GetDescription();
    bool IsUnique();
    /// <summary>
    /// The two handler pairs use different delegate types (TextHandler and ExitHandler2), so their
    /// subscribers are kept apart by type.
    /// </summary>
    void AddHandler(TextHandler e);
    void RemoveHandler(TextHandler handler);
    void AddChangeHandler(ExitHandler2 e);
    void RemoveChangeHandler(ExitHandler2 handler);
}

/// <summary>
/// This is the only public interface here. C# rejects a public interface whose members use a less
/// accessible type, so VisibilityChangedHandler must itself be public.
/// </summary>
public interface IPageFlags
{
    void Reset();
    string GetName();
    void SetName(string value);
    bool IsEnabled();
    void SetEnabled(bool value);
    bool IsHidden();
    void SetHidden(bool value);
    bool IsLocked();
    void SetLocked(bool value);
    void AddHandler(VisibilityChangedHandler e);
    void RemoveHandler(VisibilityChangedHandler e);
}

/// <summary>
/// Implicit values are Create = 0, Update = 1, Drop = 2. Drop has a different number than in
/// PageOperation.
/// </summary>
internal enum PageWriteMode
{
    Create,
    Update,
    Drop,
}

internal delegate void PageResetHandler();

/// <summary>
/// The parameter list matches IPageLogger.Log, so logger.Log converts as a method group to this
/// delegate: PageNotifyHandler h = logger.Log.
/// </summary>
internal delegate void PageNotifyHandler(string name, bool value);

internal delegate void PageStartHandler();

/// <summary>
/// Exposes names in two shapes. GetNames returns a read-only sequence, while GetNameList returns an
/// ICollection&lt;string&gt;, whose type includes Add, Remove and Count.
/// </summary>
internal interface IPageTable : IDataNode
{
    void SetIndex(ICollectionHandle collection);
    void SetDepth(int value);
    IEditorState GetFirstColumn();
    IEditorState GetSecondColumn();
    IntegerValue GetRowCount();
    IEditorState GetThirdColumn();
    IEditorState GetFourthColumn();
    TextObservable GetFirstRow();
    IEditorState GetFifthColumn();
    IEditorState GetSixthColumn();
    TextObservable GetSecondRow();
    TextObservable GetThirdRow();
    TextObservable GetFourthRow();
    IColumnInfo GetPolicy();
    TextObservable GetFifthRow();
    TextObservable GetSixthRow();
    TextObservable GetSeventhRow();
    IEditorState GetSeventhColumn();
    IEditorState GetEighthColumn();
    TextObservable GetEighthRow();
    int GetCount();
    void SetCount(int value);
    bool IsLoaded();
    void SetLoaded(bool value);
    IEnumerable<string> GetNames();
    ICollection<string> GetNameList();
    ViewMode GetStorage();
    void SetStorage(ViewMode value);
    /// <summary>
    /// Links the table contract to the document-store contract.
    /// </summary>
    IPageDocumentStore GetDocumentStore();
    void AddHandler(RefreshHandler6 e);
    void RemoveHandler(RefreshHandler6 e);
    void AddRowHandler(ExitHandler4 e);
    void RemoveRowHandler(ExitHandler4 e);
    void AddCellHandler(ConfirmHandler e);
    void RemoveCellHandler(ConfirmHandler e);
    void AddLoadHandler(TextHandler3 e);
    void RemoveLoadHandler(TextHandler3 e);
}

internal delegate void PageCompletedHandler();

/// <summary>
/// This contract inherits IWidget both directly and through IPageTimer; C# merges the two
/// into one base, so nothing is implemented twice.
/// </summary>
internal interface IPageCatalog2 : IPageTimer, IWidget
{
    IFieldList GetFirstSchema();
    IFieldList GetSecondSchema();
    IFieldList GetThirdSchema();
    IFieldList GetFourthSchema();
    CheckBinding GetFirstTable();
    CheckBinding GetSecondTable();
    CheckBinding GetThirdTable();
    CheckBinding GetFourthTable();
    CheckBinding GetFifthTable();
    CheckBinding GetSixthTable();
    CheckBinding GetSeventhTable();
    CheckBinding GetEighthTable();
    IPageSet GetView();
    CheckBinding GetNinthTable();
    IFieldList GetFirstCatalog();
    SpinBinding GetFirstLimit();
    SpinBinding GetSecondLimit();
    CheckBinding GetTenthTable();
    CheckBinding GetEleventhTable();
}

internal interface IPageCatalogWriter : IWidget
{
    /// <summary>
    /// AddNamePairs takes two separate sequences, and the signature does not require them to have
    /// equal lengths.
    /// </summary>
    void AddEntry(ConnectionState state);
    void AddNames(IEnumerable<string> strings);
    void AddNamePairs(IEnumerable<string> strings, IEnumerable<string> strings2);
    void RemoveNames(IEnumerable<string> strings3);
    void AddItems(IEnumerable<SearchHit> indices);
    IColumnView GetFirstIndex();
    IColumnView GetSecondIndex();
    IColumnView GetThirdIndex();
    IColumnView GetFourthIndex();
    CheckBinding GetFirstTable();
    CheckBinding GetSecondTable();
    CheckBinding GetThirdTable();
    CheckBinding GetFourthTable();
    SpinBinding GetFirstStore();
    SpinBinding GetSecondStore();
    CheckBinding GetFifthTable();
    IFieldSet GetCursor();
    IPageStore2 GetStore();
    void SetName(string value);
    void AddHandler(KeyCallback e);
    void RemoveHandler(KeyCallback handler);
    void AddStateHandler(NotifyHandler3 e);
    void RemoveStateHandler(NotifyHandler3 handler);
    void AddLoadHandler(StringPairHandler e);
    void RemoveLoadHandler(StringPairHandler handler);
}

internal delegate void PageBatchHandler(IEnumerable<BsonValue> values);

/// <summary>
/// Pairs open, read-only and compressed flags with a large set of observable and setting getters.
/// AddEntryHandler and AddSaveHandler both take SignalCallback, so the same handler instance can be
/// subscribed to both.
/// </summary>
internal interface IPageArchive
{
    void AddEntry(IDocumentSource2 source, string databaseName);
    void Close();
    void SetName(string value);
    void SetTag(string value);
    bool IsOpen();
    bool IsReadOnly();
    bool IsCompressed();
    IEditorState GetFirstPath();
    IEditorState GetSecondPath();
    IEditorState GetThirdPath();
    IEditorState GetFourthPath();
    ICollection<string> GetNames();
    ICollection<string> GetTags();
    ExportState GetStream();
    ExportFormat3 GetEntry();
    void SetEntry(ExportFormat3 value);
    TextObservable GetFirstItem();
    BoolSetting GetFirstName();
    BoolSetting GetSecondName();
    TextObservable GetSecondItem();
    TextObservable GetThirdItem();
    TextObservable GetFourthItem();
    BoolSetting GetThirdName();
    TextObservable GetFifthItem();
    TextObservable GetSixthItem();
    TextObservable GetSeventhItem();
    BoolSetting GetFourthName();
    BoolSetting GetFifthName();
    TextObservable GetEighthItem();
    TextObservable GetNinthItem();
    IEnumerable<string> GetFirstList();
    TextObservable GetTenthItem();
    IEnumerable<string> GetSecondList();
    BoolSetting GetSixthName();
    TextObservable GetEleventhItem();
    TextObservable GetTwelfthItem();
    BoolSetting GetSeventhName();
    BoolSetting GetEighthName();
    BoolSetting GetNinthName();
    BoolSetting GetTenthName();
    TextObservable GetThirteenthItem();
    TextObservable GetFourteenthItem();
    IEnumerable<string> GetThirdList();
    IEnumerable<string> GetFourthList();
    IEnumerable<string> GetFifthList();
    TextObservable GetFifteenthItem();
    IEditorState GetStreamPath();
    void AddHandler(NameHandler3 e);
    void RemoveHandler(NameHandler3 handler);
    void AddEntryHandler(SignalCallback e);
    void RemoveEntryHandler(SignalCallback handler);
    void AddSaveHandler(SignalCallback e2);
    void RemoveSaveHandler(SignalCallback handler2);
    void AddOpenHandler(ResourceCallback e);
    void RemoveOpenHandler(ResourceCallback handler);
    void AddCloseHandler(StatusHandler e);
    void RemoveCloseHandler(StatusHandler handler);
    void AddIndexHandler(NameHandler2 e);
    void RemoveIndexHandler(NameHandler2 handler);
}

/// <summary>
/// Reads a BsonDocument and returns a string only through the out parameter. The target method must
/// assign value on every path before returning.
/// </summary>
internal delegate void PageEntryHandler(BsonDocument document, out string value);

internal interface IPageEntryProvider
{
    IDocumentEntry GetEntry();
}

internal interface IPageBuilder2 : IWidget
{
    void SetTitle4(string value);
    /// <summary>
    /// The line is passed as text rather than as a number.
    /// </summary>
    void ReportError(string message, string file, string lineText);
    void SetFlag(string name, bool value);
    IColumnView GetFirstColumn();
    IColumnView GetSecondColumn();
}

internal interface IPageRefresher
{
    void Refresh();
}

internal interface IPageTextWriter
{
    /// <summary>
    /// ShowInfoMessage takes the same message and button text but no title.
    /// </summary>
    void ShowMessage(string message, string buttonText, string title);
    void ShowInfoMessage(string message, string buttonText);
}

internal delegate void PageItemHandler(LegendItem item);

internal delegate void PageEndHandler();

internal delegate void PageMessageHandler(string value);

internal interface IPageQuery2
{
    /// <summary>
    /// The synchronous overload takes only a collection name. The asynchronous one adds a filter, a
    /// sort, skip and limit counts and a CancellationToken, and returns a Task that must be awaited
    /// to get the documents.
    /// </summary>
    IEnumerable<BsonDocument> Find(string collectionName);
    System.Threading.Tasks.Task<IEnumerable<BsonDocument>> Find(string collectionName2, BsonDocument filter, BsonDocument sort, int skip, int limit, System.Threading.CancellationToken cancellationToken);
    /// <summary>
    /// Looks a document up by a BsonObjectId rather than a general BsonValue.
    /// </summary>
    BsonDocument FindById(string collectionName3, BsonObjectId objectId);
}

/// <summary>
/// Inherits IDisposable, so a cursor can be held in a using statement and is released when the
/// block exits.
/// </summary>
internal interface IPageCursor : IDisposable
{
    bool Matches(BsonDocument bsonDocument, bool value);
    void SetLimit(string name, int limit);
    BsonDocument GetCurrent();
}

internal interface IPageRecordSet : IFormLayout
{
    void SetName(string value);
    IFieldList GetPath();
    TextBinding GetKey();
    CheckBinding IsVisible();
}

internal delegate void PageTotalHandler(int total);

internal delegate void PageEntryListHandler(HostState state);

internal delegate void PageIndexHandler(int index);

internal interface IPageSchema : IDataNode
{
    /// <summary>
    /// IPageOptions2 and IPageCollectionView declare SetOwner with one parameter, while this
    /// version takes an extra name. A class implementing several of them gets separate overloads
    /// without conflict.
    /// </summary>
    void SetOwner(IDocumentEntry owner, string name);
    void SetSource(string value);
    StateNotifier GetFirstField();
    StateNotifier GetSecondField();
    StateNotifier GetThirdField();
    StateNotifier GetFourthField();
    StateNotifier GetFifthField();
    StateNotifier GetSixthField();
    ObservableValues GetRoot();
    TextObservable GetReadStore();
    TextObservable GetWriteStore();
    IntegerValue GetFirstCollection();
    IntegerValue GetSecondCollection();
    StateNotifier GetSeventhField();
    int GetCount();
    void SetCount(int value);
    string GetTitle();
    void SetTitle(string value);
    IEnumerable<BsonNodeModel> GetItems();
    string GetKind();
    void AddHandler(AanHandler e);
    void RemoveHandler(AanHandler handler);
}

/// <summary>
/// All three handler pairs use StartingHandler, so the delegate type alone does not tell a
/// subscriber which of the three it was registered with.
/// </summary>
internal interface IPageFieldSet : IDataNode
{
    void SetFields(IUserStore store, ExportSourceBase source);
    IEditorState GetFirstColumn();
    IEditorState GetSecondColumn();
    string GetKind();
    void AddHandler(StartingHandler e);
    void RemoveHandler(StartingHandler handler);
    void AddValueHandler(StartingHandler e2);
    void RemoveValueHandler(StartingHandler handler2);
    void AddKeyHandler(StartingHandler e3);
    void RemoveKeyHandler(StartingHandler handler3);
}

/// <summary>
/// Carries a 64-bit long rather than the int used by the count and index delegates.
/// </summary>
internal delegate void PageIdHandler(long value);

internal interface IPageStatistics : IWidget
{
    IColumnView GetFirstCount();
    IColumnView GetSecondCount();
    TextBinding GetTotal();
    IPageSet GetSummary();
}

/// <summary>
/// Groups many getter and setter pairs for a single item with lookups that return IMongoStore2 by
/// string and two GetDocument overloads.
/// </summary>
internal interface IPageDetails
{
    ServerMode GetMode();
    void SetMode(ServerMode value);
    string GetName();
    void SetName(string value2);
    string GetLabel();
    void SetLabel(string value3);
    int GetWidth();
    void SetWidth(int value);
    int GetHeight();
    void SetHeight(int value2);
    string GetReplicaSetName();
    void SetReplicaSetName(string value4);
    ReadPreference2 GetAlignment();
    void SetAlignment(ReadPreference2 value);
    /// <summary>
    /// A bool? has three states: true, false and null. Callers comparing with == true treat null
    /// the same as false.
    /// </summary>
    bool? GetIsSelected();
    void SetIsSelected(bool? value2);
    string GetText();
    void SetText(string value5);
    bool GetIsEnabled();
    void SetIsEnabled(bool value);
    string GetHint();
    void SetHint(string value6);
    string GetNote();
    void SetNote(string value7);
    string GetCaption();
    void SetCaption(string value8);
    bool GetIsVisible();
    void SetIsVisible(bool value2);
    string GetTooltip();
    void SetTooltip(string value9);
    string GetPlaceholder();
    void SetPlaceholder(string value10);
    AuthMechanism GetBorder();
    void SetBorder(AuthMechanism value);
    string[] GetTags();
    int[] GetSizes();
    bool IsReadOnly();
    bool IsRequired();
    ProductVersion GetLayout();
    void SetLayout(ConnectionInfo info);
    void Show();
    void Hide();
    void Focus();
    string GetValue();
    IList<string> GetOptions();
    /// <summary>
    /// GetStore, GetItem and HasOption all take a string, while GetFirstItem and GetSecondItem
    /// return fixed entries without a key.
    /// </summary>
    IMongoStore2 GetStore(string key);
    bool HasOption(string name);
    IMongoStore2 GetFirstItem();
    IMongoStore2 GetSecondItem();
    IMongoStore2 GetItem(string name2);
    void RemoveItem(string name3);
    /// <summary>
    /// The two GetDocument overloads differ by argument: one takes two strings, the other a
    /// BsonDocument.
    /// </summary>
    BsonDocument GetDocument(string arg, string arg2);
    BsonDocument GetDocument(BsonDocument arg);
    void AddHandler(ToggleStateHandler handler);
    void RemoveHandler(ToggleStateHandler handler2);
}
