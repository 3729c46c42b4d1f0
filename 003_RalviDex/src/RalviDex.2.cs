/*
 * Declares the value sets and contracts that the rest of the program builds on, with no executable
 * logic of its own. The enums fix explicit numeric values, so casts, storage and comparisons
 * depend on those numbers rather than on member order. IMongoRepository is the central contract:
 * it hands out handles for stores, views, indexes, bindings and sessions, and each Open or Get
 * call has a Close, Drop or Update counterpart that takes the same handle type back. The other
 * interfaces describe UI-side models whose getters return bindable values and whose handler
 * methods come in Add and Remove pairs.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Unspecified is 0, so an uninitialized field or default(SortOrder3) reads as Unspecified rather
/// than as either direction.
/// </summary>
internal enum SortOrder3 : int
{
    Unspecified = 0,
    Ascending = 1,
    Descending = 2,
}

/// <summary>
/// Off and On are 0 and 1, the same numbers as a bool converted with Convert.ToInt32, so
/// (ToggleMode)Convert.ToInt32(true) is On.
/// </summary>
internal enum ToggleMode : int
{
    Off = 0,
    On = 1,
}

/// <summary>
/// None is 0 and is the default, so a result that was never set can be told apart from Found and
/// Missing.
/// </summary>
internal enum ResultKind : int
{
    None = 0,
    Found = 1,
    Missing = 2,
}

/// <summary>
/// The Flags attribute and the power-of-two values let members combine with the | operator: Read |
/// Write is 3, and all four together are 15. For 3, ToString prints "Read, Write". Test a single
/// right with (value &amp; Write) != 0 or HasFlag. HasFlag(None) is true for any value, because
/// None has no bits.
/// </summary>
[Flags]
internal enum AccessFlags : ushort
{
    None = 0,
    Read = 1,
    Write = 2,
    Execute = 4,
    Delete = 8,
}

/// <summary>
/// The underlying type is byte, and the values rise from Low to High, so comparisons such as level
/// &gt;= PriorityLevel.Normal follow the numeric order.
/// </summary>
internal enum PriorityLevel : byte
{
    Low = 0,
    Normal = 1,
    High = 2,
}

/// <summary>
/// Insert is 0, so a default UpdateKind reads as Insert rather than as no update.
/// </summary>
internal enum UpdateKind : int
{
    Insert = 0,
    Modify = 1,
    Remove = 2,
}

/// <summary>
/// Idle is 0 and is the default. The values climb in the order the names suggest, but no transition
/// rule is enforced by the type.
/// </summary>
internal enum StatusCode : int
{
    Idle = 0,
    Starting = 1,
    Running = 2,
    Pausing = 3,
    Paused = 4,
    Stopped = 5,
}

/// <summary>
/// This enum is public, unlike most enums here. Exact is 0 and is the default.
/// </summary>
public enum FilterMode : int
{
    Exact = 0,
    Partial = 1,
}

/// <summary>
/// The four formats are numbered 0 to 3 in a row, with Csv as the default.
/// </summary>
public enum ExportFormat : int
{
    Csv = 0,
    Json = 1,
    Xml = 2,
    Excel = 3,
}

/// <summary>
/// Unchanged is 0, so a default ItemState counts as unmodified.
/// </summary>
internal enum ItemState : int
{
    Unchanged = 0,
    Added = 1,
    Edited = 2,
    Deleted = 3,
}

internal enum VisibilityMode : int
{
    Hidden = 0,
    Visible = 1,
}

internal enum SyncMode : int
{
    Manual = 0,
    Automatic = 1,
}

/// <summary>
/// Unknown is 0 and is the default, and the kinds run without gaps from 0 to 6.
/// </summary>
internal enum DocumentKind : int
{
    Unknown = 0,
    Text = 1,
    Image = 2,
    Table = 3,
    Form = 4,
    Chart = 5,
    Binary = 6,
}

/// <summary>
/// Ok is 1, not 0, so default(ErrorCode) is 0, which is not a named member and is neither Ok nor
/// Unknown. The codes are not contiguous: 2003 is unused, and (ErrorCode)2003 prints as "2003".
/// </summary>
internal enum ErrorCode : int
{
    Ok = 1,
    Unknown = 1000,
    NotFound = 2001,
    Conflict = 2002,
    Denied = 2004,
    Timeout = 2005,
    Invalid = 2006,
    Closed = 2007,
}

public enum ModeKind : int
{
    Default = 0,
    Compact = 1,
    Expanded = 2,
}

/// <summary>
/// Because the Open and Get methods return handles that the matching Close, Drop or Update calls
/// take back, a caller has to keep each returned handle until it is closed. The item collections at
/// the bottom expose the same handle types.
/// </summary>
public interface IMongoRepository : IItem, IPaintHandler, IPaintSource
{
    /// <summary>
    /// Transform and CreateDocument both return a BsonDocument, which InsertRecord and FindById
    /// also use.
    /// </summary>
    BsonDocument Transform(BsonDocument document);
    BsonDocument CreateDocument();
    /// <summary>
    /// OpenCollection and GetCollection both map a CollectionInfo to an IMongoStore, the handle
    /// used by CloseCollection, DropCollection, UpdateCollection and InsertRecord.
    /// </summary>
    IMongoStore OpenCollection(CollectionInfo collection);
    void CloseCollection(IMongoStore store);
    void DropCollection(IMongoStore store);
    IMongoStore GetCollection(CollectionInfo collection);
    /// <summary>
    /// Unlike the overload above, this one takes a plain name and returns the driver's typed
    /// MongoCollection&lt;T&gt;.
    /// </summary>
    MongoDB.Driver.MongoCollection<T> GetCollection<T>(string name);
    void UpdateCollection(IMongoStore store, string name, bool flag);
    void InsertRecord(IMongoStore store, BsonDocument document, CollectionType type, CollectionLocation location);
    IDocumentStore OpenDatabase(ViewProperties view);
    void CloseDatabase(IDocumentStore store);
    void SetField(string name, BsonValue value);
    void SetFileField(string name, BsonValue value, Stream stream);
    /// <summary>
    /// Returns the BsonObjectId that identifies the inserted file, which is the same id type
    /// FindById accepts.
    /// </summary>
    BsonObjectId InsertFile(string bucket, string fileName, string contentType, string alias = "");
    IEnumerable<BsonDocument> FindDocuments(string collectionName);
    BsonDocument FindById(string collectionName, BsonObjectId id);
    IUserNode OpenIndex(UserDefinition user);
    void CloseIndex(IUserNode node);
    void RebuildIndex(IUserNode node, UserDefinition user);
    IEntityBinding OpenBinding(ServerFunction function);
    void CloseBinding(IEntityBinding binding);
    void UpdateBinding(IEntityBinding binding, ServerFunction function);
    /// <summary>
    /// The view pair is asymmetric: CloseView also needs the DatabaseRef that was passed to
    /// OpenView.
    /// </summary>
    IDatabaseSource OpenView(DatabaseRef database);
    void CloseView(IDatabaseSource source, DatabaseRef database);
    void UpdateView(IDatabaseSource source);
    /// <summary>
    /// The GridFsBucketInfo taken here is the element type that IRecordMapper.MapRecords produces.
    /// </summary>
    ISession2 OpenSession(GridFsBucketInfo bucket);
    void CloseSession(ISession2 session);

    ConnectionProperties Metadata { get; }
    IServer Server { get; }
    bool IsEnabled { get; set; }
    bool IsReadOnly { get; }
    /// <summary>
    /// Each collection is typed to one handle kind, matching the return types of the Open methods
    /// above.
    /// </summary>
    ItemCollection2<IMongoStore> Collections { get; }
    ItemCollection2<ISession2> Sessions { get; }
    ItemCollection2<IUserNode> Indexes { get; }
    ItemCollection2<IDatabaseSource> Databases { get; }
    ItemCollection2<IEntityBinding> Bindings { get; }
    ItemCollection2<IDocumentStore> Views { get; }
}

/// <summary>
/// Bind takes the same ServerFunction type that IMongoRepository.OpenBinding and UpdateBinding
/// take, and Target returns one.
/// </summary>
public interface IEntityBinding : IItem, IBindable2
{
    void Bind(ServerFunction function);
    ServerFunction Target { get; }
}

/// <summary>
/// Turns a sequence of CollectionInfo into GridFsBucketInfo values, so the output can feed
/// IMongoRepository.OpenSession one bucket at a time.
/// </summary>
internal interface IRecordMapper
{
    IEnumerable<GridFsBucketInfo> MapRecords(IEnumerable<CollectionInfo> collections);
}

/// <summary>
/// The three Raise methods each take the IMongoStore they concern; RaiseNamed and RaiseRenamed also
/// carry a name. Subscribers are FilterHandler3 delegates, registered and removed in pairs.
/// </summary>
internal interface IChangeNotifier : IRequestPipeline
{
    void RaiseChanged(IMongoStore store);
    void RaiseNamed(IMongoStore store, string name);
    void RaiseRenamed(IMongoStore store, string name);
    bool GetIsActive();
    IToggleControl GetOwner();
    IToggleControl GetSource();
    StringValue GetState();
    BooleanValue GetFirstLink();
    BooleanValue GetSecondLink();
    BooleanValue GetThirdLink();
    BooleanValue GetFourthLink();
    StringValue GetFirstValue();
    StringValue GetSecondValue();
    StringValue GetThirdValue();
    StringValue GetFourthValue();
    StringValue GetFifthValue();
    StringValue GetSixthValue();
    StringValue GetSeventhValue();
    StringValue GetEighthValue();
    StringValue GetNinthValue();
    void AddChangeHandler(FilterHandler3 handler);
    void RemoveChangeHandler(FilterHandler3 handler);
}

/// <summary>
/// Groups editor bindings behind getters. SetReadOnlyMode takes one bool, and
/// SetPartialFilterVisible switches the visibility of the partial-filter editor.
/// </summary>
internal interface IColumnCollection : IAccessible
{
    void SetReadOnlyMode(bool value);
    IColumnView GetAddAndContinueButton();
    IColumnView GetShowCommandButton();
    ITextBinding GetIndexNameEditor();
    ICheckBinding GetCreateInBackgroundCheck();
    ICheckBinding GetDropDuplicatesCheck();
    ICheckBinding GetUniqueCheck();
    ICheckBinding GetSparseCheck();
    ITextBinding GetDefaultLanguageEditor();
    ITextBinding GetLanguageOverrideEditor();
    IScriptEditorBinding GetWeightsEditor();
    ITextBinding GetBucketSizeEditor();
    ITextBinding GetBitsEditor();
    ITextBinding GetMinEditor();
    ITextBinding GetMaxEditor();
    IScriptEditorBinding GetKeysEditor();
    void SetPartialFilterVisible(bool visible);
    IScriptEditorBinding GetPartialFilterEditor();
}

/// <summary>
/// SetOwnerModel takes the IMongoRepository the host works against. GetThirdBinding returns the
/// concrete ChangeNotifier class rather than an interface.
/// </summary>
internal interface IViewModelHost : IRequestPipeline
{
    void SetOwnerModel(IMongoRepository repository);
    StringValue GetPrimaryModel();
    BooleanValue GetSecondaryModel();
    StringValue GetTertiaryModel();
    StringValue GetQuaternaryModel();
    BooleanValue GetFirstHost();
    BooleanValue GetSecondHost();
    StringValue GetFirstItem();
    StringValue GetSecondItem();
    StringListValue GetFirstBinding();
    StringListValue GetSecondBinding();
    ChangeNotifier GetThirdBinding();
    IDocumentSink GetCommandSet();
    bool GetIsBusy();
    bool GetIsLoaded();
    bool GetIsDirty();
}

/// <summary>
/// SetLayoutFlags takes three separate bools in a single call.
/// </summary>
internal interface IPanelLayout : IAccessible
{
    void SetLayoutFlags(bool first, bool second, bool third);
    ITextBinding GetHeaderPanel();
    ICheckBinding GetBodyPanel();
    ITextBinding GetFooterPanel();
    ITextBinding GetSidePanel();
    ICheckBinding GetLeftPanel();
    ICheckBinding GetRightPanel();
    IScriptEditorBinding GetTopBorder();
    IScriptEditorBinding GetBottomBorder();
    ITaggable GetHorizontalSpacing();
    ITaggable GetVerticalSpacing();
    IColumnView GetContentPanel();
    ICollationEditor GetStatusPanel();
}

/// <summary>
/// GetEntries, GetItemState and GetCurrentEntry return the TableEditorIndex and
/// TableEditorActivePage types that ITreeModel accepts, so list state can be passed straight into a
/// tree model. Each Add handler method has a Remove counterpart taking the same delegate type.
/// </summary>
internal interface IListBoxModel : IStyledControl
{
    void AddItem(IMongoStore store);
    void ClearItems();
    bool HasItems();
    void SelectFirst();
    bool HasSelection();
    void SelectNext();
    bool HasNext();
    void SetCapacity(int capacity);
    bool IsFull();
    bool GetIsMultiSelect();
    bool GetIsSorted();
    IToggleControl GetPrimaryView();
    IToggleControl GetSecondaryView();
    IToggleControl GetTertiaryView();
    IntSetting GetItemCollection();
    IToggleControl GetHeaderView();
    IToggleControl GetFooterView();
    IToggleControl GetRowView();
    IToggleControl GetCellView();
    IToggleControl GetGroupView();
    StringValue GetFilterSource();
    IToggleControl GetLabelSource();
    StringValue GetValueSource();
    IToggleControl GetLeadingView();
    IToggleControl GetTrailingView();
    StringValue GetSearchSource();
    StringListValue GetSortRule();
    StringListValue GetGroupRule();
    IDocumentSink GetSelectionSet();
    IChangeSource GetSelectionPolicy();
    StringValue GetFirstMarker();
    StringValue GetSecondMarker();
    StringValue GetThirdMarker();
    IToggleControl GetItemPresenter();
    IToggleControl GetHeaderPresenter();
    StringValue GetEmptyPresenter();
    int GetCount();
    void SetCount(int count);
    bool GetIsEmpty();
    void SetIsEmpty(bool isEmpty);
    IEnumerable<string> GetNames();
    /// <summary>
    /// GetNames gives an IEnumerable&lt;string&gt;, while GetNameList gives an
    /// ICollection&lt;string&gt;, which fits ITreeModel.RemoveNames.
    /// </summary>
    ICollection<string> GetNameList();
    IEnumerable<SolbeDex.MongoDB.Common.TableEditorIndex> GetEntries();
    SolbeDex.MongoDB.Common.TableEditorActivePage GetItemState();
    void SetItemState(SolbeDex.MongoDB.Common.TableEditorActivePage state);
    SolbeDex.MongoDB.Common.TableEditorIndex GetCurrentEntry();
    void SetCurrentEntry(SolbeDex.MongoDB.Common.TableEditorIndex entry);
    IQueryExecutor GetEntryHost();
    IDocumentBatch GetEntryFactory();
    void AddSelectionHandler(SelectionHandler3 handler);
    void RemoveSelectionHandler(SelectionHandler3 handler);
    void AddSortHandler(SortHandler handler);
    void RemoveSortHandler(SortHandler handler);
    void AddFilterHandler(FilterHandler handler);
    void RemoveFilterHandler(FilterHandler handler);
    void AddGroupHandler(GroupHandler handler);
    void RemoveGroupHandler(GroupHandler handler);
    void AddItemHandler(CommittedHandler handler);
    void RemoveItemHandler(CommittedHandler handler);
}

/// <summary>
/// Entries can be added as a batch, singly, or by name and int value. They can be removed by a
/// single name or by name sequences, where RemoveEntries accepts any IEnumerable&lt;string&gt; and
/// RemoveNames requires an ICollection&lt;string&gt;.
/// </summary>
internal interface ITreeModel : IWidget
{
    void Reset();
    void Refresh();
    void SetFlags(bool first, bool second);
    void AddEntries(IEnumerable<SolbeDex.MongoDB.Common.TableEditorIndex> entries);
    void AddEntry(SolbeDex.MongoDB.Common.TableEditorIndex entry);
    void AddNamedEntry(string name, int value);
    void Clear();
    void RemoveNamed(string name);
    void RemoveEntries(IEnumerable<string> names);
    void RemoveNames(ICollection<string> names);
    void MoveEntry(int index, string name);
    /// <summary>
    /// Takes the same index and name as MoveEntry plus two extra bools.
    /// </summary>
    void MoveEntryWithFlags(int index, string name, bool first, bool second);
    SolbeDex.MongoDB.Common.TableEditorActivePage GetEntryState();
    void SetEntryState(SolbeDex.MongoDB.Common.TableEditorActivePage state);
    SolbeDex.MongoDB.Common.TableEditorIndex GetCurrentEntry();
    void SetCurrentEntry(SolbeDex.MongoDB.Common.TableEditorIndex entry);
    IColumnView GetRootNode();
    ITextBinding GetParentNode();
    IColumnView GetChildNode();
    IColumnView GetSiblingNode();
    IColumnView GetLeafNode();
    IColumnView GetBranchNode();
    IColumnView GetExpandedNode();
    INumericBinding GetNodeIndex();
    IColumnView GetNodeView();
    IColumnView GetNodeFilter();
    IColumnView GetNodeSorter();
    IColumnView GetNodeGroup();
    IColumnView GetNodeSelection();
    IColumnView GetNodeMarker();
    IControlBinding GetNodeTemplate();
    ITextBinding GetNodeHost();
    ITextBinding GetNodeOwner();
    ITextBinding GetNodeParent();
    IColumnView GetNodeChildren();
    IColumnView GetNodeSiblings();
    IControlBinding GetNodeHierarchy();
    IColumnView GetNodeLabel();
    IScriptEditorBinding GetNodeDepth();
    ITaggable GetNodeBadge();
    ITaggable GetNodeIcon();
    ICollationEditor GetNodeTooltip();
    ICollectionValidationView GetNodeBinding();
    int GetNodeCount();
    void SetNodeCount(int count);
    bool GetNodeExpanded();
    void SetNodeExpanded(bool expanded);
    IColumnView GetNodeSource();
    IDocumentWriter GetNodeFactory();
    IBatchWriter GetNodeResolver();
    void AddNodeHandler(ActionRequestedHandler2 handler);
    void RemoveNodeHandler(ActionRequestedHandler2 handler);
    void AddExpandHandler(ExpandHandler handler);
    void RemoveExpandHandler(ExpandHandler handler);
    void AddCollapseHandler(CollapseHandler handler);
    void RemoveCollapseHandler(CollapseHandler handler);
}

/// <summary>
/// Attach takes ServerProperties, and the click and focus subscriptions each come as an Add and
/// Remove pair.
/// </summary>
internal interface IFormControl : IRequestPipeline
{
    void Attach(ServerProperties properties);
    IToggleControl GetLayout();
    void AddClickHandler(ClickHandler2 handler);
    void RemoveClickHandler(ClickHandler2 handler);
    void AddFocusHandler(FocusHandler handler);
    void RemoveFocusHandler(FocusHandler handler);
}

/// <summary>
/// GetPages yields the CollectionInfo sequence that IRecordMapper.MapRecords consumes, and GetPage
/// returns a single CollectionInfo by name, which IMongoRepository.OpenCollection accepts.
/// </summary>
internal interface IPageSource
{
    IEnumerable<CollectionInfo> GetPages();
    CollectionInfo GetPage(string name);
}

/// <summary>
/// Buttons are addressed by name for both their state and their visibility.
/// </summary>
internal interface IToolbarState : IAccessible
{
    IColumnView GetButtons();
    void SetButtonState(string name, bool state);
    void SetButtonVisible(string name, bool visible);
}

/// <summary>
/// SelectItem pairs an IMongoRepository with a name. The selection, change, filter and sort
/// subscriptions use ValueHandler, RenameHandler, UpdateHandler and RemoveHandler respectively.
/// </summary>
internal interface ISelectionModel : IStyledControl
{
    void SelectItem(IMongoRepository repository, string name);
    IToggleControl GetFirstSelection();
    IToggleControl GetLastSelection();
    IEnumerable<string> GetSelectedNames();
    IEnumerable<string> GetSelectionNames();
    void SetSelectionNames(IEnumerable<string> names);
    StringValue GetFirstFilter();
    StringValue GetSecondFilter();
    StringValue GetThirdFilter();
    StringValue GetFourthFilter();
    IntSetting GetFirstSort();
    IntSetting GetSecondSort();
    BooleanValue GetGroupSort();
    IEnumerable<string> GetSelectedNameList();
    IEnumerable<string> GetVisibleNames();
    IEnumerable<string> GetHiddenNames();
    IEnumerable<string> GetAllNames();
    void AddSelectionHandler(ValueHandler handler);
    void RemoveSelectionHandler(ValueHandler handler);
    void AddChangeHandler(RenameHandler handler);
    void RemoveChangeHandler(RenameHandler handler);
    void AddFilterHandler(UpdateHandler handler);
    void RemoveFilterHandler(UpdateHandler handler);
    void AddSortHandler(RemoveHandler handler);
    void RemoveSortHandler(RemoveHandler handler);
}

/// <summary>
/// SetRecords takes RowInfo values, while the other setters take plain string sequences.
/// </summary>
internal interface IListModel : IWidget
{
    void SetNames(IEnumerable<string> names);
    void SetAliases(IEnumerable<string> aliases);
    void ClearAll();
    void SetRecords(IEnumerable<RowInfo> records);
    IEnumerable<string> GetNames();
    void SetNameList(IEnumerable<string> names);
    IColumnView GetPrimaryList();
    IColumnView GetSecondaryList();
    ITaggable GetFirstRange();
    ITaggable GetSecondRange();
    ICheckBinding GetCursor();
    ITaggable GetFirstIndex();
    ITaggable GetSecondIndex();
    INumericBinding GetFirstSlot();
    INumericBinding GetSecondSlot();
    void AddCreateHandler(CreateHandler handler);
    void RemoveCreateHandler(CreateHandler handler);
    void AddDeleteHandler(DeleteHandler handler);
    void RemoveDeleteHandler(DeleteHandler handler);
}

/// <summary>
/// There are two int page-size setters, SetPageSize and SetPageSize2. AddPageHandler is paired with
/// RemoveAddPageHandler, both taking PageHandler. AddSortHandler and RemoveSortHandler take the
/// AddPageHandler delegate type.
/// </summary>
internal interface IDataGridModel : IStyledControl
{
    bool ContainsItem(IServer server);
    void SetPageSize(int pageSize);
    IToggleControl GetPrimaryGrid();
    IToggleControl GetSecondaryGrid();
    StringValue GetFirstRow();
    StringValue GetSecondRow();
    StringValue GetThirdRow();
    StringValue GetFourthRow();
    BooleanValue GetFirstCell();
    BooleanValue GetSecondCell();
    StringValue GetHeaderRow();
    ChangeNotifier GetFirstColumnSet();
    ChangeNotifier GetSecondColumnSet();
    ChangeNotifier GetThirdColumnSet();
    bool GetIsPaged();
    void SetIsPaged(bool isPaged);
    int GetPageSize();
    void SetPageSize2(int pageSize);
    IEnumerable<OperationProgress> GetRowItems();
    IEnumerable<string> GetRowNames();
    void AddRowHandler(RowHandler handler);
    void RemoveRowHandler(RowHandler handler);
    void AddPageHandler(PageHandler handler);
    void RemoveAddPageHandler(PageHandler handler);
    void AddSortHandler(AddPageHandler handler);
    void RemoveSortHandler(AddPageHandler handler);
}
