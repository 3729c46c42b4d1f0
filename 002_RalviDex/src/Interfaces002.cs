using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using MongoDB.Bson;

// 002's views, models and presenter markers, written from their implementers and callers.

internal interface IDataNode
{
	Color? GetColor();
	Account GetStyle();
	void Reset();
	bool IsActive();
	void Deactivate();
	CommandResult GetResult();
	bool IsExecuted();
	string GetLabel();
	void SetText(string value);
	string GetAlias();
	void AddSubscriber(SimpleHandler value);
	void RemoveSubscriber(SimpleHandler value);
	void AddValidation(ViewHandler value);
	void RemoveValidation(ViewHandler value);
	void AddHandler(ViewHandler value);
	void RemoveHandler(ViewHandler value);
	void AddFormatter(ObserverHandler value);
	void RemoveFormatter(ObserverHandler value);
}

internal interface IDocumentTree
{
	void AddColumnMap(CancelHandler2 handler);
	void AddFieldValue(CommandResult result);
	void AddNode(IDataNode node);
	void AddRowFilter(PageStartHandler handler);
	void ClearNodes();
	IDataNode[] GetChildNodes();
	CommandResult[] GetFieldValues();
	StateNotifier GetNodeCount();
	IDataNode GetParentNode();
	void RebuildTree();
	void RemoveNode(IDataNode node);
	void RemoveRowFilter(PageStartHandler handler);
	void RenameNode(string oldName, string newName);
	void SetFieldValues(CommandResult[] values);
	void SetParentNode(IDataNode node);
	void SetRootNode(IDataNode node);
	void SortNodes();
}

internal interface ICommandSink
{
	void BeginCommand();
	void EndCommand();
	void ClearSchema();
	void SwapNodes(INodeBase node, INodeBase prevNode);
	void RemoveSchemaNode(INodeBase node);
	void UpdateSchemaNode(INodeBase node);
	void AddSchemaRef(INodeBase node);
	void RemoveSchemaRef(INodeBase node);
	void ConnectionCollapsed(INodeBase node);
	void RemoveSchemaLink(INodeBase node);
	void AddColumnDef(NodeHandler value);
	void AddIndexDef(ItemList commandItemCol);
	void AddTableDef(KgHandler value);
	void AddSelectionHandler(SelectionChangedHandler handler);
}

internal interface IColumnInfo
{
	ObservableValues GetColumnBottom();
	BoolSetting GetColumnDepth();
	BoolSetting GetColumnHeight();
	ObservableValues GetColumnLeft();
	ObservableValues GetColumnMargin();
	ObservableValues GetColumnRight();
	ObservableValues GetColumnTop();
	BoolSetting GetColumnWeight();
	BoolSetting GetColumnWidth();
	void AddSequenceItem(ClientOptions options);
	ClientOptions GetSequenceItem();
	void ResetSequence();
	void IsSequenceActive();
}

internal interface IRetryPolicy
{
	void Retry();
	void ResetRetry();
	void StopRetry();
}

internal interface IConfigSection : IPageActions
{
	TextObservable GetSettingLimit();
	TextObservable GetSettingWidth();
	IntegerValue GetSettingBlock();
	IntegerValue GetSettingBlockState();
	BoolSetting GetSettingMode();
	BoolSetting GetSettingMode2();
	IEnumerable<string> GetSettingNames();
	TextObservable GetSettingOffset();
	string GetSettingPrefix();
	TextObservable GetSettingRows();
	TextObservable GetSettingRowsCount();
	TextObservable GetSettingSpan();
	IEditorState GetSettingTotal();
	IEditorState GetSecondaryAction();
	string GetSettingValue();
	bool IsDefault();
	bool IsLockRequested();
	void SetSettingPrefix(string value);
	void SetSettingValue(string value);
}

internal interface IAsyncHandler
{
	bool CanHandle(QueryState options);

	System.Threading.Tasks.Task CreateIndexAsync(QueryState options);

	IndexCallback ProgressCallback { get; set; }
}

internal interface IRowCounter
{
	int GetRowsFailed();
	int GetRowsSkipped();
	int GetRowsWritten();
	void LoadFromReader(System.Data.IDataReader reader);
	void SetAutoCommit(bool exception);
	void SetBatchSize(int size);
}

internal partial interface ISchemaReader : IDataNode
{
	void AddConfigEntry(SaveHandler value);
	IReadOnlyList<SolbeDex.MongoDB.Common.DatabaseRoles> GetDatabaseRoles();
	IReadOnlyList<string> GetIndexNamesList();
	TextObservable GetLeadingRows();
	TextObservable GetMiddleRows();
	TextObservable GetOffsetRows();
	TextObservable GetPasswordField();
	IEditorState GetPrimaryRecords();
	IEditorState GetQuaternaryRecords();
	IReadOnlyList<string> GetRoleNames();
	IEditorState GetSecondaryRecords();
	TextObservable GetSpanRows();
	IReadOnlyList<string> GetUserDatabaseNames();
	IEditorState GetTertiaryRecords();
	bool HasSchema(string db);
	void RemoveConfigEntry(SaveHandler value);
	void SetRoleNames(IReadOnlyList<string> value);
	bool TryGetNames(string db, out IReadOnlyList<string> roles);
}

internal interface ICursorControl
{
	CheckBinding GetCursorState();
	CheckBinding GetCursorMode();
	IColumnView GetCursorCount();
	IDocumentEditor4 GetCursorInfo();
	void MoveFirst();
	void MoveNext();
	void SeekKey(string key);
}

internal interface ITableBuilder : IWidget
{
	void AddBuildBinding(EmptyHandler a);
	void AddBuildExtension(IntHandler a);
	TextBinding GetBuildBlock();
	IColumnView GetBuildBottom();
	IColumnView GetBuildCount();
	IColumnView GetBuildDepth();
	ButtonSet GetBuildFilterOrder();
	IColumnView GetBuildGroupCount();
	IColumnView GetBuildHeight();
	TextBinding GetBuildLeft();
	int GetBuildLevel();
	IColumnView GetBuildMargin();
	ButtonPanelBase GetBuildPhase();
	IColumnView GetBuildRankCount();
	TextBinding GetBuildRight();
	TextBinding GetBuildRows();
	ButtonSet GetBuildSortOrder();
	TextBinding GetBuildState();
	PageKind GetBuildToken();
	TextBinding GetBuildTop();
	IColumnView GetBuildWidth();
	bool IsBuildReady();
	void RemoveBuildBinding(EmptyHandler a);
	void RemoveBuildExtension(IntHandler a);
	void ResetBuild();
	void SetBuildLevel(int a);
	void SetBuildName(string a);
	void SetBuildReady(bool a);
	void SetBuildTags(ICollection<string> a);
	void SetBuildTokens(PageKind a);
	void SetBuildNames(IEnumerable<string> a);
	SpinBinding GetBuildSelection();
}

internal interface IScriptRunner : IWidget
{
	void FailScript(string text);
	TextBinding GetScriptBlock();
	TextBinding GetScriptBounds();
	IPageSet GetScriptCodeA();
	IPageSet GetScriptCodeB();
	IPageSet GetScriptCodeC();
	IPageSet GetScriptCodeD();
	IPageSet GetScriptCodeE();
	IPageSet GetScriptCodeF();
	IDocumentEditor4 GetScriptContext();
	IColumnView GetScriptCount();
	SpinBinding GetScriptKind();
	IFieldList GetScriptMode();
	CheckBinding GetScriptPhase();
	IColumnView GetScriptRows();
	IColumnView GetScriptState();
	IFieldList GetScriptValue();
	void RunScript(string text);
}

internal interface IReportSource : IConfigView, IPageActions
{
	DataSourceRef GetSource();
	BoolSetting GetRightOffset();
	TextObservable GetTrialDaysText();
	TextObservable GetLanguage();
	IEnumerable<string> GetSortModeNames();
	BoolSetting GetFirstToggle();
	BoolSetting GetSecondToggle();
	void AddFilterDef(StringAction action);
	void AddMessageCallback(MessageCallback callback);
	void AddValidatorRule(StartHandler4 handler);
	BoolSetting GetBottomOffset();
	ICollection<string> GetColumnNames();
	TextObservable GetColumnRows();
	IntegerValue GetContainer();
	string GetDescription();
	TextObservable GetErrorRows();
	ICollection<string> GetHeaderNames();
	BoolSetting GetHeight();
	TextObservable GetIndexRows();
	TextObservable GetInputRows();
	ObservableValues GetKind();
	IList<string> GetLabels();
	BoolSetting GetLeftOffset();
	BoolSetting GetMargin();
	ObservableValues GetMode();
	AppConfiguration GetOptions();
	TextObservable GetOutputRows();
	ObservableValues GetPhase();
	IEditorState GetPrimaryData();
	IEditorState GetSecondaryData();
	ObservableValues GetState();
	ObservableValues GetStatus();
	IEnumerable<string> GetTags();
	string GetTitle();
	BoolSetting GetTopOffset();
	BoolSetting GetWidth();
	void RemoveFilterDef(StringAction action);
	void RemoveMessageCallback(MessageCallback callback);
	void RemoveValidatorRule(StartHandler4 handler);
	void SetDescription(string description);
	void SetTitle(string title);
}

internal interface IQueryBuilder2 : IWidget
{
	void AddQueryCompletion(CompletionCallback callback);
	IColumnView GetQueryCount();
	IColumnView GetQueryLimit();
	IColumnView GetQueryCommit();
	void SetQueryEnabled(bool visible);
	string GetQueryToken();
	void RemoveQueryCompletion(CompletionCallback callback);
	void SetQueryParts(string[] names, MongoDB.Bson.BsonDocument[] documents);
	void SetQueryText(string text);
	void SetQueryToken(string token);
}

internal interface IPageBuilder : IFormLayout, IResultGrid
{
	CheckBinding GetPageRight();
	IFieldList GetPageFormat();
	IFieldList GetPageLayout();
	IFieldList GetPageSource();
	CheckBinding GetPageSorting();
	CheckBinding GetPageFiltering();
	CheckBinding GetPageWidth();
	void AddQueryFilter(QueryFilter filter);
	void AddSchemaEvent(ClosingHandler handler);
	CheckBinding GetPageBottom();
	IFieldList GetPageColumnRows();
	SpinBinding GetPageContainer();
	IColumnView GetPageCount();
	CheckBinding GetPageDepth();
	string GetPageDescription();
	TextBinding GetPageErrorRows();
	IFieldList GetPageFooter();
	SpinBinding GetPageHeader();
	CheckBinding GetPageHeight();
	CheckBinding GetPageHeightValue();
	TextBinding GetPageInputRows();
	IFieldList GetPageKind();
	CheckBinding GetPageLeft();
	CheckBinding GetPageMargin();
	IFieldList GetPageMode();
	TextBinding GetPageOutputRows();
	IFieldList GetPagePhase();
	IFieldList GetPageState();
	IFieldList GetPageStatus();
	CheckBinding GetPageTop();
	IColumnView GetPageTotal();
	CheckBinding GetPageWidthValue();
	void RemoveSchemaEvent(ClosingHandler handler);
	void SetPageCaption(string name);
	void SetPageDescription(string name);
	void SetPageNames(IEnumerable<string> names);
	void SetPageTitle(string name);
}

internal partial interface IIndexNode : IDataNode
{
	void AddEventHandler(ActionHandler5 handler);
	void AddIndexSink(TextPairFlagHandler handler);
	void AddIndexSource(StartHandler3 handler);
	void AddOpenCallback(OpenCallback callback);
	IEditorState GetIndexBlock();
	int GetIndexCount();
	string GetIndexKey();
	TextObservable GetIndexLeft();
	string GetIndexName();
	TextObservable GetIndexRight();
	IEditorState GetIndexState();
	int GetIndexTotal();
	void RemoveEventHandler(ActionHandler5 handler);
	void RemoveIndexSink(TextPairFlagHandler handler);
	void RemoveIndexSource(StartHandler3 handler);
	void RemoveOpenCallback(OpenCallback callback);
	void SetIndexTotal(int total);
}

internal partial interface IFilterNode : IDataNode
{
	void AddErrorHandler(ErrorCallback handler);
	void AddTag(DocumentsLoadedHandler handler);
	int GetFilterCount();
	void RemoveErrorHandler(ErrorCallback handler);
	void RemoveTag(DocumentsLoadedHandler handler);
}

internal partial interface IFieldSet
{
	void AddFieldHandle(ValuesHandler handler);
	void AddFieldRule(PageNamesProvider provider);
	TextBinding GetFieldBlock();
	SpinBinding GetFieldMode();
	IFieldList GetFieldName();
	CheckBinding GetFieldSpan();
	TextBinding GetFieldState();
	IFieldList GetFieldText();
	void RemoveFieldHandle(ValuesHandler handler);
	void RemoveFieldRule(PageNamesProvider provider);
}

internal interface IValueSource : IFormLayout
{
	ButtonSet GetFilterOrder();
	ButtonSet GetLevelOrder();
	ButtonSet GetRankOrder();
	ButtonSet GetStepOrder();
	ButtonSet GetTitleSource();
	ButtonSet GetSecondLinkSource();
	ButtonSet GetFirstValueSource();
	ButtonSet GetFourthValueSource();
	void SetCaption(string caption);
}

internal interface IUserInfo : IPageActions
{
	string GetUserDisplayName();
	string GetDropScript();
	string GetUserName();
	bool IsUserActive();
	void SetUserName(string value);
}

internal interface IStatsProvider : IPageActions
{
	TextObservable GetScopeBounds();
	TextObservable GetScopeRows();
	TextObservable GetScopeSpan();
}

internal interface IRowSource : IPageActions
{
	TextObservable GetRowSourceRows();
	IEditorState GetEditorState();
	string GetProductName();
}

internal partial interface IPermissionSet : IPageActions
{
	IReadOnlyList<string> GetDeniedPermissions();
	IReadOnlyList<string> GetPermissions();
	void SetPermissions(IReadOnlyList<string> names);
}

internal interface IMetricSource : IFormLayout
{
	IColumnView GetMetricCount();
	ButtonPanelBase GetMetricPhase();
	TextBinding GetMetricRows();
	IPageSet GetMetricState();
	IFieldList GetMetricValue();
}

internal interface IMetaSource : IPageActions
{
	void AddMetaHandler(TextHandler2 handler);
	void AddMetaItem(StringBoolHandler handler);
	IEditorState GetMetaState();
}

internal interface IDocumentEditor2
{
	void AddBoolElement(string documentId, bool flag);
	void AddElement(string clientRelatedGuid, BsonValue connListObject);
	string GetDocumentName();
	void MergeDocument(BsonDocument document);
	void SetBoolElement(string documentId, bool flag);
	void SetElement(string clientRelatedGuid, BsonValue connListObject);
	void SetFlag(BsonDocument document, string name, bool flag);
	BsonDocument WithElement(BsonDocument document, string name, BsonValue value);
	void UpdateDocument(BsonDocument document);
	void RemoveDocument(BsonValue value);
}

internal interface IViewPresenter
{
}

internal interface IRecordWriter2 : IFormLayout
{
	TextBinding GetHeaderState();
	SpinBinding GetDelimiterState();
	CheckBinding GetEncodingMode();
	TextBinding GetNewlineState();
	SpinBinding GetQuoteState();
	TextBinding GetFieldState();
	TextBinding GetRowState();
	CheckBinding GetCellMode();
	TextBinding GetColumnState();
	TextBinding GetRecordState();
	IColumnView GetOptionsState();
	IColumnView GetTakeCount();
	void WriteLines(IEnumerable<string> lines);
	void SetSeparator(bool value);
	void SetQuoteValues(bool value);
}

internal interface IModelSync : IHandlePair<IPageOptions2, IPageRecordSet>
{
}

internal interface ILifecycleHandler
{
	void AddLifecycleListener(ShowHandler handler);
	void OnFailed(Exception exception);
	void OnOpened();
	void OnStarted();
	void OnStatusChanged(string text, bool primary);
	void OnStopped();
	void RemoveLifecycleListener(ShowHandler handler);
	void SetClosed(bool closable);
}

internal interface IConnectionSession : System.IDisposable
{
	SelectionScope GetSessionInfo();
	bool OpenSession(string message, bool showScope);
	void SetSessionActive(bool includeFiltered);
}

internal interface IBindable3 : IHandlePair<IEndpointSource, IBeginSource>
{
}

internal interface IArgumentBinder
{
	void BindArgument(IDocumentEntry entry, string documentRoot);
}

internal interface IAccessor
{
	void Access(IDocumentEntry entry, string text);
}

internal interface IResultView : IBindingSource<IRoleEditorView, IListView>
{
}

internal interface IPresenter
{
}

internal interface IAsyncExporter
{
	void AddExportTarget(ResultSetHandler target);
	void RemoveExportTarget(ResultSetHandler target);
	Task ExportAsync(string text, System.Threading.CancellationToken token);
}

internal interface IWizardBinding
{
}

internal interface IViewModelBinding
{
}

internal interface IViewBindable
{
}

internal interface IView2
{
}

internal interface IView
{
}

internal interface IShell
{
}

internal interface ISettingsPage
{
}

internal interface IServerStatusBinding
{
}

internal interface IRootView
{
}

internal interface IReportPresenter
{
}

internal interface IRefreshable2
{
}

internal interface IQueryResult : IDataNode
{
	void AddChangeHandler(StopHandler2 handler);
	void AddChangeListener(ActionCallback handler);
	void AddObserver(TickHandler handler);
	StateNotifier ArchivedBlock();
	StateNotifier CurrentBlock();
	IEnumerable<ImportStatus> EnumerateEntries();
	IEnumerable<string> EnumerateNames();
	BoolSetting LeadingOffset();
	TextObservable LeadingRows();
	StateNotifier PendingBlock();
	IEditorState PrimaryRecords();
	void RemoveChangeHandler(StopHandler2 handler);
	void RemoveChangeListener(ActionCallback handler);
	void RemoveObserver(TickHandler handler);
	IEditorState SecondaryRecords();
	void SetRevision(int value);
	TextObservable TrailingRows();
	BoolSetting PrimaryFlag();
	bool IsReadOnly();
	IEnumerable<string> EnumerateHistory();
	void ApplyHistory(int index);
}

internal interface IPropertyBinding
{
}

internal interface IPresenterView
{
}

internal interface INotificationView
{
}

internal interface IMapDefinition
{
}

internal interface IItemListPresenter
{
}

internal interface IItemHandler
{
}

internal interface IItemFilter
{
}

internal interface IImportTarget
{
}

internal interface IFieldItemsSource
{
}

internal interface IDocumentHandler
{
}

internal interface IDocumentController
{
}

internal interface IDetailContract
{
}

internal interface IController
{
}

internal interface IConnectionView
{
}

internal interface IConfigBinding
{
}

internal interface ICompilable
{
}

internal interface ICommandMarker
{
}

internal interface ICacheView
{
}

internal interface IBindingView
{
}

internal interface IBindingTarget
{
}

internal interface IBindingPresenter
{
}

internal interface IBindingHost2
{
}

internal interface IBindingHost
{
}

internal interface IBinding
{
}

internal interface IBindable7
{
}

internal interface IBindable5
{
}

internal interface IBindable4
{
}

internal interface IBatchMapper
{
}

internal interface IApplyable
{
}

internal interface CommandSource
{
}

internal interface IPresenterBinding<T0, T1>
{
}

internal interface IControllerHost<T0, T1>
{
}

internal interface IModelBinding<T0, T1>
{
}

internal interface IViewBinding<T0, T1>
{
}

internal interface IViewBinding
{
}

internal interface ISourceBinding<T0, T1>
{
}


internal interface IBatchWriter2 : IDataNode
{
	void AddBatchDone(FinishCallback value);
	void AddBatchFinish(FinishCallback value);
	void AddBatchStart(FinishCallback value);
	void CommitBatch();
	void FlushBatch();
	BsonDocument[] GetBatchDocuments();
	string[] GetBatchNames();
	string GetBatchStatus();
	string GetBatchToken();
	bool IsBatchCommitted();
	bool IsBatchEmpty();
	bool IsBatchOpen();
	void RemoveBatchDone(FinishCallback value);
	void RemoveBatchFinish(FinishCallback value);
	void RemoveBatchStart(FinishCallback value);
	void ResetBatch();
	void SetBatchToken(string value);
}
