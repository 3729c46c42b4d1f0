using System;
using System.Windows.Forms;
using RalviDex.UI;
using Talnelio.RalviDex.GUI.MongoDB.ManageIndexes;

/// <summary>
/// Entry point. It builds the dependency container, registers every service, dialog and command
/// handler, then hands control to StartupService.
/// </summary>
internal static class AppBootstrap
{
	/// <summary>
	/// Windows Forms needs a single-threaded apartment for the clipboard, drag and drop, and the
	/// common file dialogs.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		// Both calls must come before any window is created, because
		// SetCompatibleTextRenderingDefault throws once a window exists.
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		// This runs before the container exists and receives only the resource name.
		StartupService.Initialize("SolbeDex.MongoDB.Resources");
		var container = new ServiceContainer();
		// All registrations finish before Start, so StartupService receives the complete set.
		AppBootstrap.RegisterServices(container);
		AppBootstrap.Start(container);
	}

	/// <summary>
	/// imethod_0 and imethod_2 pair an interface with a class. imethod_1 adds a string key that
	/// must equal a value in CommandNames or ExtendedCommandNames. imethod_3 takes an existing
	/// instance. Most features register a handler, presenter, form and model side by side, so keep
	/// each group together when moving or removing a feature.
	/// </summary>
	private static void RegisterServices(IDiContainer container)
	{
		// The container is registered as itself, so anything resolved from it can ask for
		// IDiContainer.
		container.imethod_3<IDiContainer>(container);
		container.imethod_3<IConverterRegistry>(container);
		// ProEdition backs two interfaces on separate lines. Swapping the edition class means
		// changing both lines.
		container.imethod_2<IAppConsts, ProEdition>();
		container.imethod_2<IDocumentService2, ProEdition>();
		// The licence checker is reached through the abstract KeyValidator type, so another
		// subclass can replace it here alone.
		container.imethod_0<KeyValidator, RsaLicenseChecker>();
		container.imethod_0<IConnectionInfo, ProductInfo>();
		container.imethod_0<IFormControl, TestConnectionPresenter>();
		container.imethod_0<IToolbarState, TestConnectionForm>();
		container.imethod_0<ICollectionAddPresenter, FilterBinding>();
		// The key literals below must match the constants exactly, including case. The handler
		// class names do not follow their command keys, so trace a command by its key string.
		container.imethod_1<IActionHandler, TestCommandHandler>("Test");
		container.imethod_1<IActionHandler, OpenHelpCommand>("Help");
		container.imethod_0<IRefreshable, UpdateChecker>();
		container.imethod_0<INavigable, UpdateCheckerForm>();
		container.imethod_0<IMainWindowService, RefreshPresenter>();
		container.imethod_1<IActionHandler, RunReportCommand>("CheckUpdate");
		// The options store is registered through its generic interface, closed over
		// ApplicationOptions.
		container.imethod_2<IStack<ApplicationOptions>, ConfigStore<ApplicationOptions>>();
		container.imethod_0<IWindowHost, BackgroundJob>();
		container.imethod_0<IOperationStatus, ProgressForm>();
		container.imethod_0<ISessionProvider, ProgressReporter>();
		container.imethod_2<IContextProvider, ActiveViewProvider>();
		container.imethod_2<IHierarchyNode, WorkspaceManager>();
		container.imethod_2<IBinder2, WindowCollectionPresenter>();
		container.imethod_2<IColorResolver, CommandRouter>();
		container.imethod_2<IItemList, SelectionTracker>();
		// One class backs both workspace interfaces, so a change to ConnectionTreeManager affects
		// both lines.
		container.imethod_2<IWorkspace, ConnectionTreeManager>();
		container.imethod_2<IWorkspaceBase, ConnectionTreeManager>();
		container.imethod_0<IErrorLogger, ErrorDialogService>();
		container.imethod_0<IMessageBox, SimpleInformationService>();
		container.imethod_0<IMessageDialog, InformationDialogService>();
		container.imethod_0<ISettingLookup, ConfirmationDialogService>();
		container.imethod_0<IPathResolver, InputDialogService>();
		// The main window's menu model and form (002's) take these stores, settings and control
		// adapters; the settings class backs ISettingsProvider through ITextProvider2.
		container.imethod_2<ITextProvider2, EnabledOption>();
		container.imethod_2<ISettingsProvider, ITextProvider2>();
		container.imethod_2<IEntryStore<AppConfiguration>, ChecksummedFileStore<AppConfiguration>>();
		container.imethod_2<IDocumentTree, PlaybackQueue>();
		container.imethod_2<IDocumentCollectionEditor, TreeSelectionModel>();
		container.imethod_2<IStorageService, ProjectStore>();
		container.imethod_2<DialogContext, ControlFactory>();
		container.imethod_2<ISession, PrivilegeTabFactory>();
		container.imethod_2<IProgressTracker, MainForm>();
		container.imethod_2<IWorkspaceHost, EventPresenter>();
		container.imethod_2<IControlBinder, MenuBuilder>();
		container.imethod_0<IInitializableCommand, DuplicateCollectionCommand>();
		container.imethod_0<IEntryView, DuplicateTableForm>();
		container.imethod_0<IPageBinding, PageBinding>();
		container.imethod_1<IActionHandler, DuplicateTableHandler>("DuplicateTable");
		container.imethod_0<IDuplicateTableAction, DetailsForwarder>();
		container.imethod_0<IWidget2, RenameTablePresenter>();
		container.imethod_0<IRecentDocument, RenameTableForm>();
		container.imethod_0<ISimpleBinding, SimpleBinding>();
		container.imethod_1<IActionHandler, RenameTableHandler>("renametable");
		container.imethod_0<IRenameTableAction, ItemDisplayForwarder>();
		container.imethod_1<IActionHandler, OpenSupportCommand>("TechnicalSupport");
		container.imethod_1<IActionHandler, OpenWebsiteCommand>("HomePage");
		container.imethod_1<IActionHandler, OpenPurchaseCommand>("Purchase");
		container.imethod_1<IActionHandler, OpenActivationCommand>("RenewMaintenance");
		container.imethod_1<IActionHandler, OpenCompareEditionsCommand>("CompareEditions");
		// The exit command is keyed "exit" in lower case, unlike most menu commands.
		container.imethod_1<IActionHandler, ResetMainFormCommand>("exit");
		container.imethod_1<IActionHandler, ItemTypeDispatcher>("open");
		container.imethod_1<IActionHandler, ConnectDialogHandler>("connect");
		container.imethod_1<IActionHandler, RefreshObjectHandler>("refresh");
		container.imethod_1<IActionHandler, WorkareaItemHandler>("disconnect");
		container.imethod_1<IActionHandler, EditorOpenHandler>("edititem");
		container.imethod_1<IActionHandler, CollectionAddHandler>("TestConnection");
		container.imethod_1<IActionHandler, ExportWizardHandler>("ExportTableData");
		container.imethod_0<IEventBus, NamedResultWriter>();
		container.imethod_0<IGridControl, ExportDataModel>();
		container.imethod_0<IViewController, ExportDataWizardForm>();
		container.imethod_0<IDocumentService, MainPresenter>();
		container.imethod_0<ITextSource, DataExporter>();
		// Server registration block, followed by the edit and unregister keys.
		container.imethod_1<IActionHandler, RefreshHandler>("registerserver");
		container.imethod_0<IDocumentSettings, ConnectionEditorViewModel>();
		container.imethod_0<IEditorSession, RegisterServerForm>();
		container.imethod_0<IConnectionCatalog, DetailPresenter>();
		// The value is read from the static field at the moment this line runs.
		container.imethod_1<IActionHandler, ItemSelectionHandler>(CommandNames.EditServerCommand);
		container.imethod_1<IActionHandler, UnregisterServerHandler>("unregisterserver");
		container.imethod_0<IFieldValidator, ServerLoginPresenter>();
		container.imethod_0<IServerLoginView, ServerLoginForm>();
		container.imethod_0<ICredentialsPresenter, SummaryBinder>();
		container.imethod_1<IActionHandler, ServerViewHandler>("ServerStatus");
		container.imethod_0<IServerView2, ServerStatusPresenter>();
		container.imethod_0<IStatusView, ServerStatusForm>();
		container.imethod_0<IServerPresenter2, ButtonPanelBinder>();
		container.imethod_1<IActionHandler, WindowCacheHandler>("HttpConsole");
		container.imethod_0<IThemedSurface, HttpConsolePresenter>();
		container.imethod_0<IDocumentSaver, HttpConsoleForm>();
		container.imethod_0<IServerWindowPresenter, TextFieldBinder>();
		container.imethod_1<IActionHandler, SequenceDropHandler>("newtable");
		container.imethod_0<IViewModelHost, CreateCollectionViewModel>();
		container.imethod_0<IPanelLayout, NewTableForm>();
		container.imethod_0<ISequenceDropPresenter, ResultBinding>();
		container.imethod_1<IActionHandler, TableCollectorHandler>("deletetable");
		container.imethod_0<ISourceGroup, DropCollectionsAction>();
		container.imethod_0<IEntryBatch, DropTableConfirmForm>();
		container.imethod_0<IStoreListPresenter, ValueBinding>();
		container.imethod_0<INewIndexService, CommandRunner>();
		container.imethod_0<IEntityNamer, FilterExecutor>();
		container.imethod_0<IIndexPresenter, FilterEventSource>();
		container.imethod_0<IChangeNotifier, IndexEditorModel>();
		container.imethod_0<IColumnCollection, NewIndexForm>();
		container.imethod_0<IDetailBinding, DetailBinding>();
		container.imethod_0<IEntityMapper, IndexDropper>();
		// About and licence dialogs, plus the unregistered-copy and not-freeware notices.
		container.imethod_1<IActionHandler, RefreshCommand2>("About");
		container.imethod_0<ILabelledControl, LicenseInfoPresenter>();
		container.imethod_0<ISectionedView, AboutForm>();
		container.imethod_0<IAboutModel, ProfilePresenter>();
		container.imethod_0<IDisplayItem, RegistrationPageModel>();
		container.imethod_0<IViewport, UnregisteredCopyForm>();
		container.imethod_0<IRegistrationService, GeneralPresenter>();
		// "EnterLicenseKey" is Pascal case and must match the constant exactly.
		container.imethod_1<IActionHandler, RefreshDataCommand>("EnterLicenseKey");
		container.imethod_0<ILayoutItem, ActivationViewModel>();
		container.imethod_0<IFilterable, EnterLicenseCodeForm>();
		container.imethod_0<ILicenseKeyModel, StatusPresenter>();
		container.imethod_0<IDisposable2, OpenSettingsCommand>();
		container.imethod_0<IDescribable, FeatureNoticeViewModel>();
		container.imethod_0<IRenameable, NotFreewareFeatureForm>();
		container.imethod_0<INotFreewarePresenter, SummaryPresenter>();
		container.imethod_0<ILogger2, SetNameCommand>();
		container.imethod_1<IActionHandler, RefreshViewHandler>("Options");
		container.imethod_0<IThemeSet, MongoOptionsPresenter>();
		container.imethod_0<IScheduleView, MongoOptionsForm>();
		container.imethod_0<ISettingsPresenter, SettingsFormBinder>();
		container.imethod_0<IStateMachine, EnumStatusSetter>();
		container.imethod_1<IActionHandler, StartPageCommandHandler>("StartPage");
		container.imethod_0<IItemCollection, MongoConnectionPage>();
		container.imethod_0<IBindable, MongoStartPageForm>();
		container.imethod_0<IWindowListPresenter, WindowListPresenter>();
		container.imethod_2<IFileManagerAction, FileManagerService>();
		container.imethod_1<IActionHandler, FileManagerHandler>("FileManager");
		container.imethod_0<IFileEntry, FileManagerPresenter>();
		container.imethod_0<IRecordDocument, FileManagerForm>();
		container.imethod_0<IItemsPresenter, ItemsPresenter>();
		container.imethod_2<IDetailsAction, ObjectEditorManager>();
		container.imethod_1<IActionHandler, DetailsHandler>("OperationMonitor");
		container.imethod_0<IDataGridModel, OperationMonitorPresenter>();
		container.imethod_0<IDocumentSet, OperationMonitorForm>();
		container.imethod_0<IReportEditBinding, ReportEditBinding>();
		container.imethod_2<ICopyCollectionsAction, NamedDocumentOpener>();
		container.imethod_1<IActionHandler, CopyCollectionsHandler>("CopyCollections");
		container.imethod_0<ISelectionModel, CopyCollectionsPresenter>();
		container.imethod_0<IListModel, CopyCollectionsForm>();
		container.imethod_0<IReportViewBinding, ReportViewBinding>();
		container.imethod_2<IImportSqlService, ServerWindowOpener>();
		container.imethod_1<IActionHandler, ImportSqlDatabaseCommand2>("ImportSqlDatabase");
		container.imethod_0<IEntity, ImportSqlPresenter>();
		container.imethod_0<IEditableRange, ImportSqlDatabaseForm>();
		container.imethod_0<IImportSqlModel, CompositePresenter>();
		container.imethod_0<IDataAccess, MongoImportHandler>();
		container.imethod_2<IImportFileAction, DocumentViewOpener>();
		container.imethod_1<IActionHandler, ImportFileHandler>("ImportFile");
		container.imethod_0<IGridView, ImportFilePresenter>();
		container.imethod_0<IPanelContent, ImportFileForm>();
		container.imethod_0<IDocumentPresenter, DocumentBinder>();
		container.imethod_2<IMapReduceEditorAction, NumberedTaskQueue>();
		container.imethod_0<IItemBinder, MapReduceSettings>();
		container.imethod_1<IActionHandler, MapReduceEditHandler>("MapReduceEditor");
		container.imethod_2<IMapReduceEditorAction, NumberedTaskQueue>();
		container.imethod_1<IActionHandler, MapReduceEditHandler>("MapReduceEditor");
		container.imethod_2<IEntityChecker, DocumentWindowCache>();
		container.imethod_1<IActionHandler, LinqQueryHandler>("LinqQuery");
		container.imethod_0<IMenuButton, LinqQueryViewModel>();
		container.imethod_0<IQueryEditor3, QueryResultsPanel>();
		container.imethod_0<IDocumentWindowFactory, DocumentWindowPresenter>();
		container.imethod_0<IQueryExecutor, DataSourceService>();
		container.imethod_0<IBinder, Talnelio.RalviDex.GUI.MongoDB.ManageIndexes.DocumentPresenter>();
		container.imethod_0<IDocumentBatch, DocumentListModel>();
		container.imethod_0<IFunctionStore, ModelViewBinder2>();
		container.imethod_2<IDatabaseActions, CollectionOpener>();
		container.imethod_0<IListBoxModel, TableEditorPresenter>();
		container.imethod_0<ITreeModel, TableEditorForm>();
		container.imethod_0<ICollectionPresenter, CollectionPresenter>();
		// NewElementForm backs two interfaces, so both lines must change if the form is replaced.
		container.imethod_0<IFormControl2, NewElementForm>();
		container.imethod_0<INewElementPresenter, NewElementForm>();
		container.imethod_0<IDocumentForm, NewDocumentForm>();
		container.imethod_0<IDocumentEditor, EditDocumentForm>();
		container.imethod_0<IRemoveDialog, RemoveElementForm>();
		container.imethod_0<IUserAccount, CreateUserViewModel>();
		container.imethod_0<IFilterOptions, NewUserForm>();
		container.imethod_0<IToolbarBinding, ToolbarBinding>();
		container.imethod_0<IGroupTable, UserEditorPresenter>();
		container.imethod_0<IKeyedSet, UserEditorForm>();
		container.imethod_0<IViewModel, LookupPresenter>();
		container.imethod_1<IActionHandler, EditUserHandler>("edituser");
		// The user keys ("newuser", "edituser", "deleteuser") are lower case, like the other
		// object commands.
		container.imethod_1<IActionHandler, DocumentOpenHandler>("newuser");
		container.imethod_0<IDocumentViewer, ItemRemover>();
		container.imethod_0<IEditUserAction, AttachmentHelper>();
		container.imethod_0<ITagCollection, DropUsersAction>();
		container.imethod_0<IAssetList, DropUsersConfirmationForm>();
		container.imethod_0<IIndexListPresenter, ValueBinding2>();
		container.imethod_1<IActionHandler, IndexCollectorHandler>("deleteuser");
		container.imethod_2<IMapReduceEditorAction, NumberedTaskQueue>();
		container.imethod_0<ITableView, MapReduceEditorPresenter>();
		container.imethod_0<IFolderNode, MapReduceEditorForm>();
		container.imethod_0<IFormPresenter, FormPresenter>();
		container.imethod_2<IIdCollector, DocumentInserter>();
		container.imethod_0<IDocumentSource3, AddFilesPresenter>();
		container.imethod_0<ILayoutSlots, AddFilesForm>();
		container.imethod_0<IDataExportPresenter, PageOptionsBinder>();
		container.imethod_0<IFunctionEditorPresenter, FunctionEditorPresenter>();
		container.imethod_0<IFunctionEditView, FunctionEditorForm>();
		container.imethod_0<IObjectEditorPresenter, PropertyMapBinder>();
		// The function keys are "newfunction", "editfunction" and "deletefunction".
		container.imethod_1<IActionHandler, ObjectEditWindowHandler>("newfunction");
		container.imethod_1<IActionHandler, ScriptItemActionHandler>("editfunction");
		container.imethod_0<IScriptItemAction, ObjectEditorHelper>();
		container.imethod_1<IActionHandler, SelectedEntriesAction>("deletefunction");
		container.imethod_0<IConfigModeModel, DeleteItemPresenter>();
		container.imethod_0<IDropConfirmation, DeleteTableForm>();
		container.imethod_0<IFunctionSet, ValueCopyBinder>();
		container.imethod_0<IRenderContext, RoleEditorPresenter>();
		container.imethod_0<IDialogForm, RoleEditorForm>();
		container.imethod_0<ITableEditorPresenter, FilterBinder>();
		// The role keys are "newrole", "editrole" and "deleterole".
		container.imethod_1<IActionHandler, TableEditWindowHandler>("newrole");
		container.imethod_1<IActionHandler, OpenTableHandler>("editrole");
		container.imethod_0<IOpenTableAction, TableEditorHelper>();
		container.imethod_1<IActionHandler, ListCollectorHandler>("deleterole");
		container.imethod_0<IHandlerRegistry, DropCollectionsViewModel>();
		container.imethod_0<IExclusionList, DeleteRoleForm>();
		container.imethod_0<IDatabaseListPresenter, CheckBinder>();
		container.imethod_2<IShellService, ShellService>();
		container.imethod_0<IDataRow, ShellSessionController>();
		container.imethod_0<IChartSeries, ShellForm>();
		container.imethod_0<IQueryViewBinding, QueryViewBinding>();
		// The shell, copy-database, new-database and delete-database commands each take their key
		// from ExtendedCommandNames.
		container.imethod_1<IActionHandler, ShellOpenHandler>("Shell");
		container.imethod_0<IConfigurable, CopyDatabaseModel>();
		container.imethod_0<IContentNode, CopyDatabaseForm>();
		container.imethod_0<ISelectionPresenterBase, SelectionPresenter>();
		container.imethod_1<IActionHandler, PresenterRefreshHandler>("CopyDatabase");
		container.imethod_0<IConfigurable2, NewDatabaseModel>();
		container.imethod_0<IDatabaseListView, NewDatabaseForm>();
		container.imethod_0<INodePresenter, StringBindingBinder>();
		container.imethod_1<IActionHandler, ShowItemPropertiesAction>("NewDatabase");
		container.imethod_0<IDatabaseSelection, DatabaseDropper>();
		container.imethod_1<IActionHandler, SelectedItemsAction>("DeleteDatabase");
		container.imethod_0<IProgressDialog, WaitDialogService>();
		container.imethod_0<IBatchCounter, IndexWaitDialog>();
		container.imethod_0<IDocumentReader, ResultDispatcher>();
		container.imethod_0<ISshConnectionTestCommand, SshConnectionTestCommand>();
		container.imethod_0<IAffixSettings, OpenFileDialogAdapter>();
		container.imethod_0<IKeyValueSetting, SaveFileDialogAdapter>();
		// The GridFS bucket create and delete commands are keyed "newgridfsbucket" and
		// "deletegridfsbucket".
		container.imethod_1<IActionHandler, FunctionDropHandler>("newgridfsbucket");
		container.imethod_0<IFunctionDropAction, ItemRefresher>();
		container.imethod_0<IDispatchRecord, CreateGridFsBucketCommand>();
		container.imethod_0<IPageRegions, NewGridFSBucketForm>();
		container.imethod_0<ISelectionPresenter2, SelectionPresenter2>();
		container.imethod_1<IActionHandler, ViewOpenHandler>("deletegridfsbucket");
		container.imethod_0<IViewOpenAction, QueryDispatcher>();
		container.imethod_0<IRuleSet, DeleteGridFsBucketPresenter>();
		container.imethod_0<IRenamable, DeleteGridFSBucketForm>();
		container.imethod_0<IToolMenuPresenter, SimpleValueBinder>();
		// The command-line tool dialogs are keyed by the tool names "mongodump", "mongorestore"
		// and "mongotop".
		container.imethod_0<IServerModel, MongoDumpPresenter>();
		container.imethod_0<IServerView, MongoDumpToolForm>();
		container.imethod_0<IServerPresenter, ServerWindowPresenter>();
		container.imethod_1<IActionHandler, ScriptActionHandler>("mongodump");
		container.imethod_0<IReportNode, MongoRestorePresenter>();
		container.imethod_0<ISymbolView, MongoRestoreToolForm>();
		container.imethod_0<IDatabasePresenter, DatabaseWindowPresenter>();
		container.imethod_1<IActionHandler, ScriptGenerationHandler>("mongorestore");
		container.imethod_2<IMongoToolService, MongoToolService>();
		container.imethod_1<IActionHandler, ObjectOpenHandler>("mongotop");
		container.imethod_0<IFreewareFeatureAware, TopViewModel>();
		container.imethod_0<IReportView, MongoTopToolForm>();
		container.imethod_0<IShardPresenter, ItemListPresenter>();
		container.imethod_0<IMessageRoute, ReplicaMemberViewModel>();
		container.imethod_0<IPipelineStages, AddReplicaSetMemberForm>();
		container.imethod_0<IMemberPresenter, OptionBinder>();
		// The replica set member commands. "setprimaryreplicaset" is registered separately below.
		container.imethod_1<IActionHandler, ChildNodeAddHandler>("addreplicaset");
		container.imethod_1<IActionHandler, RemoveMemberHandler>("deletereplicaset");
		container.imethod_1<IActionHandler, ItemSelectHandler>("editreplicaset");
		container.imethod_0<ILockableItem, ConnectionSettingsViewModel>();
		container.imethod_0<IPaneLayout, AddReplicaSetHostForm>();
		container.imethod_0<IAddReplicaSetHostModel, DetailsBinder>();
		container.imethod_0<IComparisonPolicy, RecordPropertyMapper>();
		container.imethod_1<IActionHandler, ItemRemoveHandler>("setprimaryreplicaset");
		container.imethod_0<IPrimerCoat, ReplicaPriorityViewModel>();
		container.imethod_0<IChromeRegions, SetPrimaryReplicaSetMemberForm>();
		container.imethod_0<IMemberRemovalPresenter, LabelBinder>();
		container.imethod_0<IHighlightStyle, AddShardPresenter>();
		container.imethod_0<IKeyBindings, AddShardForm>();
		container.imethod_0<IServerSelectionPresenter, ListBinder>();
		// The shard commands are keyed "addshard" and "deleteshard".
		container.imethod_1<IActionHandler, SelectionHandler>("addshard");
		container.imethod_0<ISyntaxRules, DeleteShardPresenter>();
		container.imethod_0<IFileActions, DeleteShardForm>();
		container.imethod_0<IColumnEditorPresenter, NotifyBinder>();
		container.imethod_1<IActionHandler, ColumnEditHandler>("deleteshard");
		// The view commands are keyed "newview" and "deleteview".
		container.imethod_1<IActionHandler, CopyNameHandler>("newview");
		container.imethod_0<IAuditLog, QueryEditorPresenter>();
		container.imethod_0<ISettingsHost, NewViewForm>();
		container.imethod_0<ICopyNamePresenter, ComputedBinding>();
		container.imethod_1<IActionHandler, NodeCollectorHandler>("deleteview");
		container.imethod_0<IItemSet, BatchOperation>();
		container.imethod_0<IValueList, DeleteTableForm2>();
		container.imethod_0<INodeListPresenter, FlagBinding>();
		container.imethod_2<ICollectionActions, CollectionTabOpener>();
		container.imethod_0<IQueryPlan, ViewEditorPresenter>();
		container.imethod_0<IWorkspaceOptions, ViewEditorForm>();
		container.imethod_0<IEnumSelectionPresenter, EnumSelectionPresenter>();
		// The script commands for the clipboard and the editor.
		container.imethod_1<IActionHandler, CopyValueCommand>("ItemScriptToClipboard");
		container.imethod_1<IActionHandler, ViewDataHandler>("ItemScriptToEditor");
		container.imethod_0<IScheduledItem, CopyViewModel>();
		container.imethod_0<ILocator, ScriptCommandForm>();
		container.imethod_0<ISettingsSectionPresenter, SettingsSectionPresenter>();
		container.imethod_0<IShowCommandAction, SetTitleCommand>();
		container.imethod_0<IChangeSource, DataLoader>();
		container.imethod_0<ILayoutConfigurator, DataViewerBinder>();
	}

	/// <summary>
	/// Start must follow RegisterServices, because StartupService receives the container as it
	/// stands at this point.
	/// </summary>
	private static void Start(IDiContainer container)
	{
		var startup = new StartupService(container);
		startup.Run();
	}
}
