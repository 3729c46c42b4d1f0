/*
 * Starts the Windows Forms desktop application: Main sets process-wide UI rendering options,
 * records a resource namespace with AppBootstrapper, then builds one ServiceContainer.
 * RegisterServices fills that container with interface-to-class mappings for settings, dialogs,
 * forms, presenters, models and string-keyed IEntityMover commands. RunApplication then hands the
 * filled container to an AppBootstrapper and calls Run. The order matters: rendering options
 * first, then registration, then the bootstrapper. Only that one container instance is created,
 * and the container registers itself so its own services can resolve it.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

/// <summary>
/// Static holder for the entry point. Its helpers take the container as IDiContainer, so the steps
/// after Main depend only on that interface and not on ServiceContainer itself.
/// </summary>
internal static class Program
{
	/// <summary>
	/// Windows Forms needs a single-threaded apartment on the UI thread. Without it, the clipboard,
	/// drag and drop and the common file dialogs registered below through the open and save dialog
	/// adapters can fail.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		// Has to run before any control or form is created, or controls made earlier keep the
		// classic unthemed look.
		Application.EnableVisualStyles();
		// Passing false selects GDI-based TextRenderer drawing as the default for controls. The
		// call has to come before the first window in the application is created; after that it
		// throws InvalidOperationException, which is why it sits at the very top of Main.
		Application.SetCompatibleTextRenderingDefault(false);

		// Called before the container exists and before anything is registered or resolved, so any
		// object the bootstrapper creates later already sees this namespace setting.
		AppBootstrapper.SetResourceNamespace("SolbeDex.MongoDB.Resources");

		// Initialize object factory with the container.
		ServiceContainer @class = new ServiceContainer();

		// Every mapping is added here, before RunApplication starts, so the bootstrapper receives
		// a container that is already fully populated.
		Program.RegisterServices(@class); // Container setup.
		// The same container object that was just filled is passed on. No second container is
		// built, so registrations made above are the ones the running application resolves from.
		Program.RunApplication(@class);
	}

	/// <summary>
	/// Takes the abstract IDiContainer, which ServiceContainer implements. Each line maps a service
	/// type to the class that supplies it, in one of three forms: plain Register,
	/// RegisterSingleton, or RegisterNamed with a string key. Interface names often do not describe
	/// the class behind them (IOptionSet is served by TestConnectionForm), so look up the pair on
	/// the line itself instead of guessing from either name.
	/// </summary>
	private static void RegisterServices(IDiContainer container)
	{
		// Registers the container as an instance of itself. Any registered class that asks for
		// IDiContainer receives this same object and can resolve further services at run time.
		// Because it is the first registration, it is in place before any other mapping.
		container.RegisterInstance<IDiContainer>(container);
		// ProEditionInfo backs both IAppSettings and the extended settings interface on the next
		// line, so consumers of either interface are served by the same class.
		container.RegisterSingleton<IAppSettings, ProEditionInfo>();
		container.RegisterSingleton<IAppSettingsExtended, ProEditionInfo>();
		// The service type here is the class LicenseKeyParser, not an interface, and
		// LicenseKeyVerifier is what callers asking for it receive.
		container.Register<LicenseKeyParser, LicenseKeyVerifier>();
		container.Register<IStatusInfo, VersionInfo>();
		container.Register<IResizable, ResizeHandler>();
		container.Register<IOptionSet, TestConnectionForm>();
		container.Register<IResultSink, ResultSinkPresenter>();
		// Named registrations let many IEntityMover classes share one interface and be told apart
		// only by the string key. Keys are written in mixed case, for example "Test",
		// "renametable" and "exit", so a lookup has to use the key exactly as it appears here.
		container.RegisterNamed<IEntityMover, TestCommand>("Test");
		container.RegisterNamed<IEntityMover, HelpCommand>("Help");
		container.Register<IItemEvents, UpdateChecker>();
		container.Register<IButtonSetter, UpdateCheckerForm>();
		container.Register<IRefreshPresenter, RefreshPresenter>();
		container.RegisterNamed<IEntityMover, CheckUpdateCommand>("CheckUpdate");
		// The generic store is closed over AppSettings, so this registration covers only
		// IItemProvider<AppSettings>. Other type arguments are not mapped by it.
		container.RegisterSingleton<IItemProvider<AppSettings>, FileConfigStore<AppSettings>>();
		container.Register<IEventHost, EventHost>();
		container.Register<ITaskControl, ProgressForm>();
		container.Register<IStateProvider, StateProvider>();
		// These shell-level services, covering panels, tabs, selection and item collections, are
		// registered as singletons, unlike most per-feature forms and presenters, which use plain
		// Register.
		container.RegisterSingleton<IContainerProvider, DefaultPanelFactory>();
		container.RegisterSingleton<IPageNavigator, TabManager>();
		container.RegisterSingleton<IBindingSource, SelectionMapPresenter>();
		container.RegisterSingleton<IColorProvider, NodeActionRouter>();
		container.RegisterSingleton<IItemCollection2, ItemCollection>();
		// DatabaseSession backs two interfaces through two separate singleton registrations, here
		// and on the next line. Whether both resolve to one shared object depends on how the
		// container keys its singletons.
		container.RegisterSingleton<IDatabaseSession2, DatabaseSession>();
		container.RegisterSingleton<IDocumentEditor, DatabaseSession>();
		container.Register<ILogger, ErrorDialogService>();
		container.Register<IMessageBox, SimpleInformationDialog>();
		container.Register<IMessageDialog, InformationDialogService>();
		container.Register<IValueParser, ConfirmationDialogService>();
		container.Register<IPathResolver, InputDialogService>();
		// The application shell and, on the next line, MainForm as IWindowController are
		// singletons, so every resolution of either interface gets the class registered for the
		// single main window.
		container.RegisterSingleton<IAppShell, InitWindowsMenuClass>();
		container.RegisterSingleton<IWindowController, MainForm>();
		container.RegisterSingleton<IPanelProvider, EventPresenter>();
		container.RegisterSingleton<IControlFactory, ControlBinderFactory>();
		// From here on, features are mostly wired as a group: a model, a form and a presenter
		// behind their own interfaces, plus a named IEntityMover command. For example,
		// ConnectionModel, DuplicateTableForm and DuplicateTablePresenter sit next to the
		// "DuplicateTable" handler.
		container.Register<IConnectable, ConnectionModel>();
		container.Register<IDuplicateTableDialog, DuplicateTableForm>();
		container.Register<IDetailsService, DuplicateTablePresenter>();
		container.RegisterNamed<IEntityMover, DuplicateTableHandler>("DuplicateTable");
		container.Register<IEntityUpdater, DetailsForwarder>();
		container.Register<IInitializable, RenameItemViewModel>();
		container.Register<IRenameTableDialog, RenameTableForm>();
		container.Register<IItemDisplayService, RenameTablePresenter>();
		container.RegisterNamed<IEntityMover, RenameTableHandler>("renametable");
		container.Register<IEntityRemover, ItemDisplayForwarder>();
		container.RegisterNamed<IEntityMover, TechnicalSupportCommand>("TechnicalSupport");
		container.RegisterNamed<IEntityMover, HomePageCommand>("HomePage");
		container.RegisterNamed<IEntityMover, PurchaseCommand>("Purchase");
		container.RegisterNamed<IEntityMover, RenewMaintenanceCommand>("RenewMaintenance");
		container.RegisterNamed<IEntityMover, CompareEditionsCommand>("CompareEditions");
		container.RegisterNamed<IEntityMover, ExitCommand>("exit");
		container.RegisterNamed<IEntityMover, OpenEditorCommand>("open");
		container.RegisterNamed<IEntityMover, ConnectCommand>("connect");
		container.RegisterNamed<IEntityMover, RefreshCommand>("refresh");
		container.RegisterNamed<IEntityMover, RemoveNodeCommand>("disconnect");
		container.RegisterNamed<IEntityMover, OpenItemCommand>("edititem");
		container.RegisterNamed<IEntityMover, ShowServerSettingsHandler>("TestConnection");
		container.RegisterNamed<IEntityMover, ExportDataCommand>("ExportTableData");
		container.Register<IDocumentChangeListener, ResultWindowSink>();
		container.Register<IDocumentManager, ExportPresenter>();
		container.Register<IGridController, ExportDataWizardForm>();
		container.Register<IConfigPresenter, ConfigPresenter>();
		container.Register<IToggleOptions, ExportOptions>();
		container.RegisterNamed<IEntityMover, ReloadServersCommand>("registerserver");
		container.Register<IPropertyEditor, RegisterServerModel>();
		container.Register<IConfigurationView, RegisterServerForm>();
		container.Register<IConfigurationPresenter, ConfigurationPresenter>();
		// This key comes from the constant CommandNames.EditServerCommand instead of a literal, so
		// its text is set there. Code that looks it up should use the same constant.
		container.RegisterNamed<IEntityMover, SelectServerCommand>(CommandNames.EditServerCommand);
		container.RegisterNamed<IEntityMover, UnregisterServerCommand>("unregisterserver");
		container.Register<IPropertyView, ServerEditorModel2>();
		container.Register<IInfoView, ServerLoginForm>();
		container.Register<IConnectionFactory, InfoPresenter>();
		container.RegisterNamed<IEntityMover, OpenTabCommand>("ServerStatus");
		container.Register<IRecordGrid, ServerStatusModel>();
		container.Register<IActionView, ServerStatusForm>();
		container.Register<IActionScreen, ActionPresenter>();
		container.RegisterNamed<IEntityMover, OpenWindowHandler>("HttpConsole");
		container.Register<IEditorSurface, HttpConsoleController>();
		container.Register<IHttpConsoleForm, HttpConsoleForm>();
		container.Register<INameScreen, NamePresenter>();
		// The key and the class name do not describe the same action ("newtable" maps to
		// ToggleFavoriteCommand). The key is what callers look up, so key and class have to be
		// changed together.
		container.RegisterNamed<IEntityMover, ToggleFavoriteCommand>("newtable");
		container.Register<IViewport, CreateCollectionViewModel>();
		container.Register<INewTableForm, NewTableForm>();
		container.Register<IFavorites, NewTablePresenter>();
		container.RegisterNamed<IEntityMover, ExportSelectionCommand>("deletetable");
		container.Register<ICollectionBatch, DropCollectionsCommand>();
		container.Register<IDeleteTableForm_1, DropTableConfirmForm>();
		container.Register<IDetailPresenter2, DetailPresenter2>();
		container.Register<IChangeNotifier, CommandRunner>();
		container.Register<IEntityNamer, FilterExecutor>();
		container.Register<IEventNotifier, FilterEventSource>();
		container.Register<IItemManager, IndexEditorModel>();
		container.Register<IIndexFormView, NewIndexForm>();
		container.Register<IEventSource2, IndexPresenter>();
		container.Register<IEntityMapper, IndexDropper>();
		container.RegisterNamed<IEntityMover, AboutCommand>("About");
		container.Register<ITextProvider, AboutInfoProvider>();
		container.Register<ITextNode, AboutForm>();
		container.Register<IBindable, OptionsBinding>();
		container.Register<IEditorProperties, RegistrationViewModel>();
		container.Register<IHeaderSetter, UnregisteredCopyForm>();
		container.Register<IUnregisteredCopyPresenter, ValueBindingPresenter>();
		container.RegisterNamed<IEntityMover, EnterLicenseKeyCommand>("EnterLicenseKey");
		container.Register<IDescribedItem, LicenseKeyModel>();
		container.Register<IMenuNode, EnterLicenseCodeForm>();
		container.Register<IConnectionPage, PropertiesPresenter>();
		container.Register<IStartable, ExecuteActionBinding>();
		container.Register<ITitledItem, NotFreewareFeatureModel>();
		container.Register<ILabelSetter, NotFreewareFeatureForm>();
		container.Register<ILayoutPresenter, LayoutPresenter>();
		container.Register<INotifier, ConnectionNameSetter>();
		container.RegisterNamed<IEntityMover, RefreshTablesHandler>("Options");
		container.Register<IEntitySchemaMetadata, OptionsModel>();
		container.Register<IDetailView, MongoOptionsForm>();
		container.Register<IDetailScreen, DetailPresenter>();
		container.Register<IStateMachine, EnumStatusSetter>();
		container.RegisterNamed<IEntityMover, StartPageCommand>("StartPage");
		container.Register<IItemCollection, StartPageModel>();
		container.Register<IRowController, MongoStartPageForm>();
		container.Register<IStartPagePresenter, ItemListPresenter2>();
		// Opener, cache and manager classes for document windows and tabs are registered as
		// singletons, while the editors and forms they work with between them are plain
		// registrations.
		container.RegisterSingleton<IEntityFinder, DocumentTabOpener>();
		container.RegisterNamed<IEntityMover, ShowFileManagerCommand>("FileManager");
		container.Register<IDocumentTab, FileManagerModel>();
		container.Register<IConnectionEditor, FileManagerForm>();
		container.Register<IDocumentTabFactory, RecordEditPresenter>();
		container.RegisterSingleton<IEntityChecker, DocumentWindowCache>();
		container.RegisterNamed<IEntityMover, LinqQueryHandler>("LinqQuery");
		container.Register<IMenuButton, LinqQueryViewModel>();
		container.Register<INamedItemEditor, LinqQueryForm>();
		container.Register<IDocumentWindowFactory, LinqQueryPresenter>();
		container.RegisterSingleton<IDocumentLoader, ObjectEditorManager>();
		container.RegisterNamed<IEntityMover, SelectItemServiceHandler>("OperationMonitor");
		container.Register<IObjectEditor, OperationMonitorModel>();
		container.Register<IColumnSettings, OperationMonitorForm>();
		container.Register<IObjectEditorFactory, OperationMonitorPresenter>();
		container.RegisterSingleton<IEntityValidator, NamedDocumentOpener>();
		container.RegisterNamed<IEntityMover, CopyCollectionsHandler>("CopyCollections");
		container.Register<INamedLabels, CopyCollectionsModel>();
		container.Register<ITagList, CopyCollectionsForm>();
		container.Register<INamedDocumentService, CopyCollectionsPresenter>();
		container.RegisterSingleton<IItemWriter, ServerWindowOpener>();
		container.RegisterNamed<IEntityMover, ImportSqlDatabaseCommand>("ImportSqlDatabase");
		container.Register<IRecordSource, ImportSqlDatabaseModel>();
		container.Register<IFilterController, ImportSqlDatabaseForm>();
		container.Register<IEditorWindow, PagedListPresenter>();
		container.Register<IDataStore, ConnectionStore>();
		container.RegisterSingleton<IEntityRelationLinker, DocumentViewOpener>();
		container.RegisterNamed<IEntityMover, ImportFileHandler>("ImportFile");
		container.Register<IEntityEventsExtended, ImportFileModel>();
		container.Register<IListController, ImportFileForm>();
		container.Register<IDocumentViewService, FileExportPresenter>();
		container.RegisterSingleton<IEntityNameResolver, NumberedTaskQueue>();
		container.Register<IChangeListener, MappingChangeListener>();
		container.RegisterNamed<IEntityMover, MapReduceCommand>("MapReduceEditor");
		container.RegisterSingleton<IEntityNameResolver, NumberedTaskQueue>();
		container.RegisterNamed<IEntityMover, MapReduceCommand>("MapReduceEditor");
		container.Register<IBulkWriter, BulkWriter>();
		container.Register<ILifetimeRegistry, QueryPresenter>();
		container.Register<IResultSet, ResultSet>();
		container.Register<IRecordWriter, FilterPresenter>();
		container.RegisterSingleton<IEntityInserter, CollectionOpener>();
		container.Register<IDocumentPager, TableEditorPresenter>();
		container.Register<ITableEditor, TableEditorForm>();
		container.Register<ICollectionViewFactory, CollectionValidationPresenter>();
		// NewElementForm is registered behind two interfaces, ICursorOptions and IScriptHost, so
		// resolving either one yields a NewElementForm.
		container.Register<ICursorOptions, NewElementForm>();
		container.Register<IScriptHost, NewElementForm>();
		container.Register<IFlaggedNode, NewDocumentForm>();
		container.Register<IDocumentNode, EditDocumentForm>();
		container.Register<IExtendedNode, RemoveElementForm>();
		container.Register<IUserEditor, UserEditorViewModel>();
		container.Register<IFieldSelector, NewUserForm>();
		container.Register<IItemRemovalService, NewUserPresenter>();
		container.Register<IQueryTab, UserEditorModel>();
		container.Register<IRoleEditor, UserEditorForm>();
		container.Register<IQueryTabFactory, ItemListPresenter>();
		// User, role and function commands use lowercase keys such as "edituser" and "newrole",
		// and the matching model, form and presenter mappings appear around them.
		container.RegisterNamed<IEntityMover, EditUserHandler>("edituser");
		container.RegisterNamed<IEntityMover, OpenInNewWindowCommand>("newuser");
		container.Register<IEntityDetacher, ItemRemover>();
		container.Register<IFieldReader, QueryTabOpener>();
		container.Register<ISummaryModel, DropUsersCommand>();
		container.Register<IFilterable, DropUsersConfirmationForm>();
		container.Register<IDocumentSelection, SummaryPresenter>();
		container.RegisterNamed<IEntityMover, CopySelectionCommand>("deleteuser");
		container.RegisterSingleton<IEntityNameResolver, NumberedTaskQueue>();
		container.Register<IMappingModel, MapReduceModel>();
		container.Register<IDocumentBrowser, MapReduceEditorForm>();
		container.Register<IMappingPresenter, MappingPresenter>();
		container.RegisterSingleton<IIdCollector, DocumentInserter>();
		container.Register<IMappingMetadata, AddFilesModel>();
		container.Register<IGridView, AddFilesForm>();
		container.Register<IDocumentStore, TogglePresenter>();
		container.Register<IRelationEvents, FunctionEditorModel>();
		container.Register<IViewLayout, FunctionEditorForm>();
		container.Register<IEditorPresenter, SettingsPresenter>();
		container.RegisterNamed<IEntityMover, OpenTableEditorHandler>("newfunction");
		container.RegisterNamed<IEntityMover, SelectTableNodeHandler>("editfunction");
		container.Register<IEntityHandler, ViewActivator>();
		container.RegisterNamed<IEntityMover, SelectTablesHandler>("deletefunction");
		container.Register<IEntityPathProvider, DeleteFunctionModel>();
		container.Register<INameImporter, DeleteTableForm>();
		container.Register<IPageScreen, SimplePresenter>();
		container.Register<IRoleEditor2, RoleEditorModel>();
		container.Register<IListView, RoleEditorForm>();
		container.Register<IListScreen, ListPresenter>();
		container.RegisterNamed<IEntityMover, OpenViewEditorHandler>("newrole");
		container.RegisterNamed<IEntityMover, SelectViewHandler>("editrole");
		container.Register<IEntityVisitor, WindowRegistry>();
		container.RegisterNamed<IEntityMover, SelectViewsHandler>("deleterole");
		container.Register<IEntityIdProvider, RoleDropAction>();
		container.Register<IFlagView, DeleteRoleForm>();
		container.Register<IFlagScreen, FlagPresenter>();
		container.RegisterSingleton<IDocumentSaver, ViewOpener>();
		container.Register<ITabView, ShellSessionController>();
		container.Register<IQueryEditor, ShellForm>();
		container.Register<IViewFactory, ShellPresenter>();
		container.RegisterNamed<IEntityMover, OpenInShellCommand>("Shell");
		container.Register<IFieldMetadata, CopyDatabaseModel>();
		container.Register<IAccountView, CopyDatabaseForm>();
		container.Register<IItemPresenter, UserPresenter>();
		container.RegisterNamed<IEntityMover, ItemPresenterHandler>("CopyDatabase");
		container.Register<IPropertyMetadata, NewDatabaseModel>();
		container.Register<ILinkedNode, NewDatabaseForm>();
		container.Register<IHostPresenter, TextPresenter>();
		container.RegisterNamed<IEntityMover, SelectItemHandler>("NewDatabase");
		container.Register<IEntityBatchWriter, DatabaseDropper>();
		container.RegisterNamed<IEntityMover, AddSelectedTablesHandler>("DeleteDatabase");
		// The wait-dialog services registered here give long operations a progress surface. They
		// are plain registrations, so they are not shared singletons.
		container.Register<ICommandRunner, WaitDialogService>();
		container.Register<IBatchCounter, IndexWaitDialog>();
		container.Register<IDocumentReader, ResultDispatcher>();
		container.Register<IModelWriter, SshConnectionTester>();
		// The open and save file dialogs are reached through the ITextField and IBoundedTextField
		// adapters. These are among the dialogs that need the STA thread set on Main.
		container.Register<ITextField, OpenFileDialogAdapter>();
		container.Register<IBoundedTextField, SaveFileDialogAdapter>();
		container.RegisterNamed<IEntityMover, ShowDiagnosticsCommand>("newgridfsbucket");
		container.Register<IEntityLocator, ItemRefresher>();
		container.Register<IFilterMetadata, GridFsOpenCommand>();
		container.Register<IIconProvider, NewGridFSBucketForm>();
		container.Register<IHeaderPresenter, HeaderPresenter>();
		container.RegisterNamed<IEntityMover, ShowStatsCommand>("deletegridfsbucket");
		container.Register<IIndexRegistrar, QueryDispatcher>();
		container.Register<IQueryBuilder, DeleteGridFsBucketModel>();
		container.Register<ITextSetter, DeleteGridFSBucketForm>();
		container.Register<IQueryExecutor, ValuePresenter>();
		// Command-line tool features, covering dump, restore and top, each get a tool class, a
		// form and a presenter, with their commands keyed "mongodump", "mongorestore" and
		// "mongotop".
		container.Register<IEntityStoreEvents, MongoDumpTool>();
		container.Register<IRefreshableView, MongoDumpToolForm>();
		container.Register<IListPresenter2, ReplicaSetPresenter>();
		container.RegisterNamed<IEntityMover, ShowListHandler>("mongodump");
		container.Register<IRepository, MongoRestoreTool>();
		container.Register<IGridRoot, MongoRestoreToolForm>();
		container.Register<IObjectPresenter, ServerPresenter>();
		container.RegisterNamed<IEntityMover, ShowObjectHandler>("mongorestore");
		// EditorTabManager is a singleton, so any feature that resolves IReferenceResolver is
		// served by the same registered class.
		container.RegisterSingleton<IReferenceResolver, EditorTabManager>();
		container.RegisterNamed<IEntityMover, ActivateItemHandler>("mongotop");
		container.Register<IEntityCollectionEvents, MongoTopTool2>();
		container.Register<IRecordSet, MongoTopToolForm>();
		container.Register<IEditorFactory, EntryListPresenter>();
		container.Register<IEntityRelationMetadata, ReplicaSetSaveAction>();
		// Replica-set and shard features follow the same grouping, with keys such as
		// "addreplicaset", "setprimaryreplicaset", "addshard" and "deleteshard".
		container.Register<IAddReplicaSetMemberForm, AddReplicaSetMemberForm>();
		container.Register<IItemTreeView, OffsetPresenter>();
		container.RegisterNamed<IEntityMover, SelectTreeItemHandler>("addreplicaset");
		container.RegisterNamed<IEntityMover, RemoveMemberHandler>("deletereplicaset");
		container.RegisterNamed<IEntityMover, ShowItemTreeHandler>("editreplicaset");
		container.Register<IEntityFlags, ServerEditorModel>();
		container.Register<IActivatableForm, AddReplicaSetHostForm>();
		container.Register<IGeometryScreen, GeometryPresenter>();
		container.Register<IComparisonPolicy, RecordPropertyMapper>();
		container.RegisterNamed<IEntityMover, EditItemHandler>("setprimaryreplicaset");
		container.Register<ISortMetadata, ReplicaSetCloneAction>();
		container.Register<IMarginView, SetPrimaryReplicaSetMemberForm>();
		container.Register<IItemEditor, MarginPresenter>();
		container.Register<IColumnStyle, AddShardModel>();
		container.Register<IDialogView, AddShardForm>();
		container.Register<IItemSelector, AddShardPresenter>();
		container.RegisterNamed<IEntityMover, ShowColumnsHandler>("addshard");
		container.Register<IAttachable, RemoveShardMigration>();
		container.Register<IRemoveShardView, DeleteShardForm>();
		container.Register<IColumnList, RemoveShardPresenter>();
		container.RegisterNamed<IEntityMover, EditTableItemHandler>("deleteshard");
		container.RegisterNamed<IEntityMover, ExportHandler>("newview");
		container.Register<IQueryEditor2, QueryEditorModel>();
		container.Register<IResultSource, NewViewForm>();
		container.Register<IExportService, FormFieldPresenter>();
		container.RegisterNamed<IEntityMover, ColumnSelectionHandler>("deleteview");
		container.Register<IExecutionModel, BatchExecutor>();
		container.Register<ISearchable, DeleteTableForm_3>();
		container.Register<IColumnListPresenter, ValuePresenter2>();
		// CollectionTabOpener is registered as a singleton, next to the view editor's model, form
		// and presenter, which are plain registrations.
		container.RegisterSingleton<IAttributeBinder, CollectionTabOpener>();
		container.Register<ICollectionTab, ViewEditorModel>();
		container.Register<IConnectionSettings, ViewEditorForm>();
		container.Register<ICollectionTabFactory, ModeSettingsPresenter>();
		// Two script commands are keyed "ItemScriptToClipboard" and "ItemScriptToEditor".
		// Clipboard access again relies on the STA thread.
		container.RegisterNamed<IEntityMover, ScriptToClipboardCommand>("ItemScriptToClipboard");
		container.RegisterNamed<IEntityMover, PasteItemHandler>("ItemScriptToEditor");
		container.Register<IAnnotated, ScriptCommandModel>();
		container.Register<ILinkSetter, ScriptCommandForm>();
		container.Register<ITextSettingAlt, TogglePresenter2>();
		container.Register<ITextWriter, TextSettingSetter>();
		// The last mappings cover pipeline execution: IPipelineRunner to DataLoader and IExecutor
		// to PipelineExecutor.
		container.Register<IPipelineRunner, DataLoader>();
		container.Register<IExecutor, PipelineExecutor>();
	}

	/// <summary>
	/// Kept apart from registration so that Main reads as set up, then run. It receives the
	/// container only after RegisterServices has returned.
	/// </summary>
	private static void RunApplication(IDiContainer container)
	{
		// The bootstrapper is constructed with the populated container, which is its source for
		// anything it resolves.
		AppBootstrapper bootstrapper = new AppBootstrapper(container);
		// Run is the last call in Main. Control returns from it only when it returns, and Main
		// ends after that.
		bootstrapper.Run();
	}
}
