/*
 * Starts the Windows Forms program. Main sets process-wide UI options, calls
 * StartupService.Initialize with a fixed name, builds a ServiceContainer, fills it through
 * RegisterServices, then hands it to a new StartupService and calls Run. RegisterServices binds
 * interfaces to classes, and it binds the string keys of CommandNames and ExtendedCommandNames to
 * action handler classes. The handler, presenter, form and binding of one feature sit in adjacent
 * calls. One container object is passed from Main to both helper methods, and every registration
 * is made before StartupService receives it.
 */
using System;
using System.Windows.Forms;
using RalviDex.UI;
using Talnelio.RalviDex.GUI.MongoDB.ManageIndexes;

/// <summary>
/// Static and stateless; the container built in Main is the only object its three methods share.
/// </summary>
internal static class AppBootstrap
{
	/// <summary>
	/// Windows Forms needs the UI thread in a single-threaded apartment, and OLE-based features
	/// such as the clipboard and the common open and save file dialogs do not work from a
	/// multithreaded apartment.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		// Both settings must be applied before the first window is created.
		// SetCompatibleTextRenderingDefault throws InvalidOperationException once a window exists,
		// so no form may be built ahead of these calls.
		Application.EnableVisualStyles();
		// False makes controls that offer both paths default to GDI text drawing through
		// TextRenderer rather than GDI+.
		Application.SetCompatibleTextRenderingDefault(false);
		// This runs before the container exists, so it receives only the name string and cannot
		// rely on any registration made below.
		StartupService.Initialize("SolbeDex.MongoDB.Resources");
		var container = new ServiceContainer();
		// Registration must be finished before Start, because StartupService is built from this
		// container and RegisterServices is not called again afterwards.
		AppBootstrap.RegisterServices(container);
		AppBootstrap.Start(container);
	}

	/// <summary>
	/// RegisterTransient and RegisterSingleton pair an interface with a class. RegisterNamed adds a string key that
	/// must equal a value in CommandNames or ExtendedCommandNames. AddInstance takes an existing
	/// instance. Most features register a handler, presenter, form and model side by side, so keep
	/// each group together when moving or removing a feature.
	/// </summary>
	private static void RegisterServices(IDiContainer container)
	{
		// With the container registered as its own IDiContainer, any class resolved from it can
		// receive the container as a dependency.
		container.AddInstance<IDiContainer>(container);
		// AddInstance takes the existing object, so IConverterRegistry leads to this same
		// container rather than to a new instance.
		container.AddInstance<IConverterRegistry>(container);
		// ProEdition is bound to both IAppConsts and IDocumentService2, so swapping the edition
		// class means changing both registrations.
		container.RegisterSingleton<IAppConsts, ProEdition>();
		container.RegisterSingleton<IDocumentService2, ProEdition>();
		// The abstract KeyValidator resolves to RsaLicenseChecker, which overrides its two
		// abstract methods with the RSAKeyValue XML string and six fixed blocked strings.
		container.RegisterTransient<KeyValidator, RsaLicenseChecker>();
		container.RegisterTransient<IConnectionInfo, ProductInfo>();
		container.RegisterTransient<IFormControl, TestConnectionPresenter>();
		container.RegisterTransient<IToolbarState, TestConnectionForm>();
		container.RegisterTransient<ICollectionAddPresenter, FilterBinding>();
		// "Test" equals CommandNames.TestCommand, while CommandNames.Test2Command gets no handler
		// in this method.
		container.RegisterNamed<IActionHandler, TestCommandHandler>("Test");
		container.RegisterNamed<IActionHandler, OpenHelpCommand>("Help");
		container.RegisterTransient<IRefreshable, UpdateChecker>();
		container.RegisterTransient<INavigable, UpdateCheckerForm>();
		container.RegisterTransient<IMainWindowService, RefreshPresenter>();
		// "CheckUpdate" equals CommandNames.CheckUpdateCommand and goes to RunReportCommand. It is
		// grouped with the UpdateChecker, UpdateCheckerForm and RefreshPresenter registrations
		// just above.
		container.RegisterNamed<IActionHandler, RunReportCommand>("CheckUpdate");
		// This is registered for the closed type ApplicationOptions only. The AppConfiguration
		// store further down is a separate registration with its own generic class.
		container.RegisterSingleton<IStack<ApplicationOptions>, ConfigStore<ApplicationOptions>>();
		container.RegisterTransient<IWindowHost, BackgroundJob>();
		container.RegisterTransient<IOperationStatus, ProgressForm>();
		container.RegisterTransient<ISessionProvider, ProgressReporter>();
		// The workspace services from here through ConnectionTreeManager use RegisterSingleton,
		// unlike the dialog services that follow, which use RegisterTransient.
		container.RegisterSingleton<IContextProvider, ActiveViewProvider>();
		container.RegisterSingleton<IHierarchyNode, WorkspaceManager>();
		container.RegisterSingleton<IBinder2, WindowCollectionPresenter>();
		container.RegisterSingleton<IColorResolver, CommandRouter>();
		container.RegisterSingleton<IItemList, SelectionTracker>();
		// ConnectionTreeManager answers both IWorkspace and IWorkspaceBase, so a change to either
		// interface touches the same class.
		container.RegisterSingleton<IWorkspace, ConnectionTreeManager>();
		container.RegisterSingleton<IWorkspaceBase, ConnectionTreeManager>();
		container.RegisterTransient<IErrorLogger, ErrorDialogService>();
		container.RegisterTransient<IMessageBox, SimpleInformationService>();
		container.RegisterTransient<IMessageDialog, InformationDialogService>();
		container.RegisterTransient<ISettingLookup, ConfirmationDialogService>();
		container.RegisterTransient<IPathResolver, InputDialogService>();
		// The main window's menu model and form (002's) take these stores, settings and control
		// adapters; the settings class backs ISettingsProvider through ITextProvider2.
		container.RegisterSingleton<ITextProvider2, EnabledOption>();
		container.RegisterSingleton<ISettingsProvider, ITextProvider2>();
		// AppConfiguration is stored through ChecksummedFileStore, closed over AppConfiguration
		// and registered as a singleton.
		container.RegisterSingleton<IEntryStore<AppConfiguration>, ChecksummedFileStore<AppConfiguration>>();
		container.RegisterSingleton<IDocumentTree, PlaybackQueue>();
		container.RegisterSingleton<IDocumentCollectionEditor, TreeSelectionModel>();
		container.RegisterSingleton<IStorageService, ProjectStore>();
		container.RegisterSingleton<DialogContext, ControlFactory>();
		container.RegisterSingleton<ISession, PrivilegeTabFactory>();
		// MainForm itself is registered, as a singleton under IProgressTracker.
		container.RegisterSingleton<IProgressTracker, MainForm>();
		container.RegisterSingleton<IWorkspaceHost, EventPresenter>();
		container.RegisterSingleton<IControlBinder, MenuBuilder>();
		// The DuplicateTable feature registers its command, form and binding first. The handler
		// follows under "DuplicateTable", which matches ExtendedCommandNames.DuplicateTableCommand
		// in its Pascal-case spelling, and a forwarder comes last.
		container.RegisterTransient<IInitializableCommand, DuplicateCollectionCommand>();
		container.RegisterTransient<IEntryView, DuplicateTableForm>();
		container.RegisterTransient<IPageBinding, PageBinding>();
		container.RegisterNamed<IActionHandler, DuplicateTableHandler>("DuplicateTable");
		container.RegisterTransient<IDuplicateTableAction, DetailsForwarder>();
		container.RegisterTransient<IWidget2, RenameTablePresenter>();
		container.RegisterTransient<IRecentDocument, RenameTableForm>();
		container.RegisterTransient<ISimpleBinding, SimpleBinding>();
		// "renametable" is all lower case, matching ExtendedCommandNames.RenameTableCommand.
		// Because the keys mix lower case and Pascal case, copy each key exactly from its
		// constant.
		container.RegisterNamed<IActionHandler, RenameTableHandler>("renametable");
		container.RegisterTransient<IRenameTableAction, ItemDisplayForwarder>();
		// The five registrations from here use the CommandNames values for support, home page,
		// purchase, maintenance renewal and edition comparison. RenewMaintenance goes to
		// OpenActivationCommand.
		container.RegisterNamed<IActionHandler, OpenSupportCommand>("TechnicalSupport");
		container.RegisterNamed<IActionHandler, OpenWebsiteCommand>("HomePage");
		container.RegisterNamed<IActionHandler, OpenPurchaseCommand>("Purchase");
		container.RegisterNamed<IActionHandler, OpenActivationCommand>("RenewMaintenance");
		container.RegisterNamed<IActionHandler, OpenCompareEditionsCommand>("CompareEditions");
		// The tree and item keys exit, open, connect, refresh, disconnect and edititem match
		// CommandNames constants. The newitem and deleteitem constants, also declared there, get
		// no handler in this method.
		container.RegisterNamed<IActionHandler, ResetMainFormCommand>("exit");
		container.RegisterNamed<IActionHandler, ItemTypeDispatcher>("open");
		container.RegisterNamed<IActionHandler, ConnectDialogHandler>("connect");
		container.RegisterNamed<IActionHandler, RefreshObjectHandler>("refresh");
		container.RegisterNamed<IActionHandler, WorkareaItemHandler>("disconnect");
		container.RegisterNamed<IActionHandler, EditorOpenHandler>("edititem");
		// "TestConnection" is ExtendedCommandNames.TestConnectionCommand and is handled by
		// CollectionAddHandler.
		container.RegisterNamed<IActionHandler, CollectionAddHandler>("TestConnection");
		// The export feature registers its handler first, then its model, wizard form, presenter
		// and exporter.
		container.RegisterNamed<IActionHandler, ExportWizardHandler>("ExportTableData");
		container.RegisterTransient<IEventBus, NamedResultWriter>();
		container.RegisterTransient<IGridControl, ExportDataModel>();
		container.RegisterTransient<IViewController, ExportDataWizardForm>();
		container.RegisterTransient<IDocumentService, MainPresenter>();
		container.RegisterTransient<ITextSource, DataExporter>();
		// "registerserver" here and "unregisterserver" below are literals equal to the
		// CommandNames server constants.
		container.RegisterNamed<IActionHandler, RefreshHandler>("registerserver");
		container.RegisterTransient<IDocumentSettings, ConnectionEditorViewModel>();
		container.RegisterTransient<IEditorSession, RegisterServerForm>();
		container.RegisterTransient<IConnectionCatalog, DetailPresenter>();
		// This is the one key read from CommandNames instead of written as a literal.
		// EditServerCommand is a static field, not a const, so its current value is read when the
		// registration runs.
		container.RegisterNamed<IActionHandler, ItemSelectionHandler>(CommandNames.EditServerCommand);
		container.RegisterNamed<IActionHandler, UnregisterServerHandler>("unregisterserver");
		container.RegisterTransient<IFieldValidator, ServerLoginPresenter>();
		container.RegisterTransient<IServerLoginView, ServerLoginForm>();
		container.RegisterTransient<ICredentialsPresenter, SummaryBinder>();
		// "ServerStatus" and "HttpConsole" below come from ExtendedCommandNames, and each key is
		// followed by the presenter, form and binder of that feature.
		container.RegisterNamed<IActionHandler, ServerViewHandler>("ServerStatus");
		container.RegisterTransient<IServerView2, ServerStatusPresenter>();
		container.RegisterTransient<IStatusView, ServerStatusForm>();
		container.RegisterTransient<IServerPresenter2, ButtonPanelBinder>();
		container.RegisterNamed<IActionHandler, WindowCacheHandler>("HttpConsole");
		container.RegisterTransient<IThemedSurface, HttpConsolePresenter>();
		container.RegisterTransient<IDocumentSaver, HttpConsoleForm>();
		container.RegisterTransient<IServerWindowPresenter, TextFieldBinder>();
		// "newtable" and "deletetable" below match ExtendedCommandNames.NewTableCommand and
		// DeleteTableCommand.
		container.RegisterNamed<IActionHandler, SequenceDropHandler>("newtable");
		container.RegisterTransient<IViewModelHost, CreateCollectionViewModel>();
		container.RegisterTransient<IPanelLayout, NewTableForm>();
		container.RegisterTransient<ISequenceDropPresenter, ResultBinding>();
		container.RegisterNamed<IActionHandler, TableCollectorHandler>("deletetable");
		container.RegisterTransient<ISourceGroup, DropCollectionsAction>();
		container.RegisterTransient<IEntryBatch, DropTableConfirmForm>();
		container.RegisterTransient<IStoreListPresenter, ValueBinding>();
		// The index services from here to IndexDropper are registered without a named handler key
		// of their own.
		container.RegisterTransient<INewIndexService, CommandRunner>();
		container.RegisterTransient<IEntityNamer, FilterExecutor>();
		container.RegisterTransient<IIndexPresenter, FilterEventSource>();
		container.RegisterTransient<IChangeNotifier, IndexEditorModel>();
		container.RegisterTransient<IColumnCollection, NewIndexForm>();
		container.RegisterTransient<IDetailBinding, DetailBinding>();
		container.RegisterTransient<IEntityMapper, IndexDropper>();
		// "About" and "EnterLicenseKey" below match CommandNames.AboutCommand and
		// EnterLicenseKeyCommand.
		container.RegisterNamed<IActionHandler, RefreshCommand2>("About");
		container.RegisterTransient<ILabelledControl, LicenseInfoPresenter>();
		container.RegisterTransient<ISectionedView, AboutForm>();
		container.RegisterTransient<IAboutModel, ProfilePresenter>();
		container.RegisterTransient<IDisplayItem, RegistrationPageModel>();
		container.RegisterTransient<IViewport, UnregisteredCopyForm>();
		container.RegisterTransient<IRegistrationService, GeneralPresenter>();
		container.RegisterNamed<IActionHandler, RefreshDataCommand>("EnterLicenseKey");
		container.RegisterTransient<ILayoutItem, ActivationViewModel>();
		container.RegisterTransient<IFilterable, EnterLicenseCodeForm>();
		container.RegisterTransient<ILicenseKeyModel, StatusPresenter>();
		// The feature-notice group has no key and is reached through its interfaces alone.
		container.RegisterTransient<IDisposable2, OpenSettingsCommand>();
		container.RegisterTransient<IDescribable, FeatureNoticeViewModel>();
		container.RegisterTransient<IRenameable, NotFreewareFeatureForm>();
		container.RegisterTransient<INotFreewarePresenter, SummaryPresenter>();
		container.RegisterTransient<ILogger2, SetNameCommand>();
		// "Options" and "StartPage" below match CommandNames.OptionsCommand and StartPageCommand.
		container.RegisterNamed<IActionHandler, RefreshViewHandler>("Options");
		container.RegisterTransient<IThemeSet, MongoOptionsPresenter>();
		container.RegisterTransient<IScheduleView, MongoOptionsForm>();
		container.RegisterTransient<ISettingsPresenter, SettingsFormBinder>();
		container.RegisterTransient<IStateMachine, EnumStatusSetter>();
		container.RegisterNamed<IActionHandler, StartPageCommandHandler>("StartPage");
		container.RegisterTransient<IItemCollection, MongoConnectionPage>();
		container.RegisterTransient<IBindable, MongoStartPageForm>();
		container.RegisterTransient<IWindowListPresenter, WindowListPresenter>();
		// FileManager, OperationMonitor, CopyCollections, ImportSqlDatabase and ImportFile each
		// follow one pattern: a singleton action service, then the handler under its constant's
		// value, then transient presenter, form and binding classes.
		container.RegisterSingleton<IFileManagerAction, FileManagerService>();
		container.RegisterNamed<IActionHandler, FileManagerHandler>("FileManager");
		container.RegisterTransient<IFileEntry, FileManagerPresenter>();
		container.RegisterTransient<IRecordDocument, FileManagerForm>();
		container.RegisterTransient<IItemsPresenter, ItemsPresenter>();
		container.RegisterSingleton<IDetailsAction, ObjectEditorManager>();
		container.RegisterNamed<IActionHandler, DetailsHandler>("OperationMonitor");
		container.RegisterTransient<IDataGridModel, OperationMonitorPresenter>();
		container.RegisterTransient<IDocumentSet, OperationMonitorForm>();
		container.RegisterTransient<IReportEditBinding, ReportEditBinding>();
		container.RegisterSingleton<ICopyCollectionsAction, NamedDocumentOpener>();
		container.RegisterNamed<IActionHandler, CopyCollectionsHandler>("CopyCollections");
		container.RegisterTransient<ISelectionModel, CopyCollectionsPresenter>();
		container.RegisterTransient<IListModel, CopyCollectionsForm>();
		container.RegisterTransient<IReportViewBinding, ReportViewBinding>();
		container.RegisterSingleton<IImportSqlService, ServerWindowOpener>();
		container.RegisterNamed<IActionHandler, ImportSqlDatabaseCommand2>("ImportSqlDatabase");
		container.RegisterTransient<IEntity, ImportSqlPresenter>();
		container.RegisterTransient<IEditableRange, ImportSqlDatabaseForm>();
		container.RegisterTransient<IImportSqlModel, CompositePresenter>();
		container.RegisterTransient<IDataAccess, MongoImportHandler>();
		container.RegisterSingleton<IImportFileAction, DocumentViewOpener>();
		container.RegisterNamed<IActionHandler, ImportFileHandler>("ImportFile");
		container.RegisterTransient<IGridView, ImportFilePresenter>();
		container.RegisterTransient<IPanelContent, ImportFileForm>();
		container.RegisterTransient<IDocumentPresenter, DocumentBinder>();
		container.RegisterSingleton<IMapReduceEditorAction, NumberedTaskQueue>();
		container.RegisterTransient<IItemBinder, MapReduceSettings>();
		container.RegisterNamed<IActionHandler, MapReduceEditHandler>("MapReduceEditor");
		container.RegisterSingleton<IMapReduceEditorAction, NumberedTaskQueue>();
		container.RegisterNamed<IActionHandler, MapReduceEditHandler>("MapReduceEditor");
		container.RegisterSingleton<IEntityChecker, DocumentWindowCache>();
		container.RegisterNamed<IActionHandler, LinqQueryHandler>("LinqQuery");
		container.RegisterTransient<IMenuButton, LinqQueryViewModel>();
		container.RegisterTransient<IQueryEditor3, QueryResultsPanel>();
		container.RegisterTransient<IDocumentWindowFactory, DocumentWindowPresenter>();
		container.RegisterTransient<IQueryExecutor, DataSourceService>();
		// The full name pins this registration to the DocumentPresenter in the ManageIndexes
		// namespace, so keep it qualified if the using directives change.
		container.RegisterTransient<IBinder, Talnelio.RalviDex.GUI.MongoDB.ManageIndexes.DocumentPresenter>();
		container.RegisterTransient<IDocumentBatch, DocumentListModel>();
		container.RegisterTransient<IFunctionStore, ModelViewBinder2>();
		container.RegisterSingleton<IDatabaseActions, CollectionOpener>();
		container.RegisterTransient<IListBoxModel, TableEditorPresenter>();
		container.RegisterTransient<ITreeModel, TableEditorForm>();
		container.RegisterTransient<ICollectionPresenter, CollectionPresenter>();
		// The same NewElementForm class is bound to both IFormControl2 and INewElementPresenter.
		container.RegisterTransient<IFormControl2, NewElementForm>();
		container.RegisterTransient<INewElementPresenter, NewElementForm>();
		container.RegisterTransient<IDocumentForm, NewDocumentForm>();
		container.RegisterTransient<IDocumentEditor, EditDocumentForm>();
		container.RegisterTransient<IRemoveDialog, RemoveElementForm>();
		// In the user feature, "edituser", "newuser" and "deleteuser" match ExtendedCommandNames
		// values, with the drop-confirmation form and binder placed among them.
		container.RegisterTransient<IUserAccount, CreateUserViewModel>();
		container.RegisterTransient<IFilterOptions, NewUserForm>();
		container.RegisterTransient<IToolbarBinding, ToolbarBinding>();
		container.RegisterTransient<IGroupTable, UserEditorPresenter>();
		container.RegisterTransient<IKeyedSet, UserEditorForm>();
		container.RegisterTransient<IViewModel, LookupPresenter>();
		container.RegisterNamed<IActionHandler, EditUserHandler>("edituser");
		container.RegisterNamed<IActionHandler, DocumentOpenHandler>("newuser");
		container.RegisterTransient<IDocumentViewer, ItemRemover>();
		container.RegisterTransient<IEditUserAction, AttachmentHelper>();
		container.RegisterTransient<ITagCollection, DropUsersAction>();
		container.RegisterTransient<IAssetList, DropUsersConfirmationForm>();
		container.RegisterTransient<IIndexListPresenter, ValueBinding2>();
		container.RegisterNamed<IActionHandler, IndexCollectorHandler>("deleteuser");
		container.RegisterSingleton<IMapReduceEditorAction, NumberedTaskQueue>();
		container.RegisterTransient<ITableView, MapReduceEditorPresenter>();
		container.RegisterTransient<IFolderNode, MapReduceEditorForm>();
		container.RegisterTransient<IFormPresenter, FormPresenter>();
		// The function editor services from here lead into "newfunction", "editfunction" and
		// "deletefunction", all ExtendedCommandNames values.
		container.RegisterSingleton<IIdCollector, DocumentInserter>();
		container.RegisterTransient<IDocumentSource3, AddFilesPresenter>();
		container.RegisterTransient<ILayoutSlots, AddFilesForm>();
		container.RegisterTransient<IDataExportPresenter, PageOptionsBinder>();
		container.RegisterTransient<IFunctionEditorPresenter, FunctionEditorPresenter>();
		container.RegisterTransient<IFunctionEditView, FunctionEditorForm>();
		container.RegisterTransient<IObjectEditorPresenter, PropertyMapBinder>();
		container.RegisterNamed<IActionHandler, ObjectEditWindowHandler>("newfunction");
		container.RegisterNamed<IActionHandler, ScriptItemActionHandler>("editfunction");
		container.RegisterTransient<IScriptItemAction, ObjectEditorHelper>();
		container.RegisterNamed<IActionHandler, SelectedEntriesAction>("deletefunction");
		container.RegisterTransient<IConfigModeModel, DeleteItemPresenter>();
		container.RegisterTransient<IDropConfirmation, DeleteTableForm>();
		container.RegisterTransient<IFunctionSet, ValueCopyBinder>();
		// The role editor services come first, then "newrole", "editrole" and "deleterole".
		// "editrole" is handled by OpenTableHandler, with TableEditorHelper as its
		// IOpenTableAction.
		container.RegisterTransient<IRenderContext, RoleEditorPresenter>();
		container.RegisterTransient<IDialogForm, RoleEditorForm>();
		container.RegisterTransient<ITableEditorPresenter, FilterBinder>();
		container.RegisterNamed<IActionHandler, TableEditWindowHandler>("newrole");
		container.RegisterNamed<IActionHandler, OpenTableHandler>("editrole");
		container.RegisterTransient<IOpenTableAction, TableEditorHelper>();
		container.RegisterNamed<IActionHandler, ListCollectorHandler>("deleterole");
		container.RegisterTransient<IHandlerRegistry, DropCollectionsViewModel>();
		container.RegisterTransient<IExclusionList, DeleteRoleForm>();
		container.RegisterTransient<IDatabaseListPresenter, CheckBinder>();
		// ShellService is a singleton while the shell session controller and form are transient;
		// "Shell" is ExtendedCommandNames.ShellCommand.
		container.RegisterSingleton<IShellService, ShellService>();
		container.RegisterTransient<IDataRow, ShellSessionController>();
		container.RegisterTransient<IChartSeries, ShellForm>();
		container.RegisterTransient<IQueryViewBinding, QueryViewBinding>();
		container.RegisterNamed<IActionHandler, ShellOpenHandler>("Shell");
		// "CopyDatabase", "NewDatabase" and "DeleteDatabase" come from ExtendedCommandNames.
		// DeleteDatabase has only DatabaseDropper beside it and no form.
		container.RegisterTransient<IConfigurable, CopyDatabaseModel>();
		container.RegisterTransient<IContentNode, CopyDatabaseForm>();
		container.RegisterTransient<ISelectionPresenterBase, SelectionPresenter>();
		container.RegisterNamed<IActionHandler, PresenterRefreshHandler>("CopyDatabase");
		container.RegisterTransient<IConfigurable2, NewDatabaseModel>();
		container.RegisterTransient<IDatabaseListView, NewDatabaseForm>();
		container.RegisterTransient<INodePresenter, StringBindingBinder>();
		container.RegisterNamed<IActionHandler, ShowItemPropertiesAction>("NewDatabase");
		container.RegisterTransient<IDatabaseSelection, DatabaseDropper>();
		container.RegisterNamed<IActionHandler, SelectedItemsAction>("DeleteDatabase");
		// These shared helpers have no key: wait dialogs, the SSH connection test, and adapters
		// for the open and save file dialogs.
		container.RegisterTransient<IProgressDialog, WaitDialogService>();
		container.RegisterTransient<IBatchCounter, IndexWaitDialog>();
		container.RegisterTransient<IDocumentReader, ResultDispatcher>();
		container.RegisterTransient<ISshConnectionTestCommand, SshConnectionTestCommand>();
		container.RegisterTransient<IAffixSettings, OpenFileDialogAdapter>();
		container.RegisterTransient<IKeyValueSetting, SaveFileDialogAdapter>();
		// "newgridfsbucket" and "deletegridfsbucket" match
		// ExtendedCommandNames.NewGridFsBucketCommand and DeleteGridFsBucketCommand.
		container.RegisterNamed<IActionHandler, FunctionDropHandler>("newgridfsbucket");
		container.RegisterTransient<IFunctionDropAction, ItemRefresher>();
		container.RegisterTransient<IDispatchRecord, CreateGridFsBucketCommand>();
		container.RegisterTransient<IPageRegions, NewGridFSBucketForm>();
		container.RegisterTransient<ISelectionPresenter2, SelectionPresenter2>();
		container.RegisterNamed<IActionHandler, ViewOpenHandler>("deletegridfsbucket");
		container.RegisterTransient<IViewOpenAction, QueryDispatcher>();
		container.RegisterTransient<IRuleSet, DeleteGridFsBucketPresenter>();
		container.RegisterTransient<IRenamable, DeleteGridFSBucketForm>();
		container.RegisterTransient<IToolMenuPresenter, SimpleValueBinder>();
		// "mongodump", "mongorestore" and "mongotop" match ExtendedCommandNames, and
		// MongoToolService is the one singleton among these tool registrations.
		container.RegisterTransient<IServerModel, MongoDumpPresenter>();
		container.RegisterTransient<IServerView, MongoDumpToolForm>();
		container.RegisterTransient<IServerPresenter, ServerWindowPresenter>();
		container.RegisterNamed<IActionHandler, ScriptActionHandler>("mongodump");
		container.RegisterTransient<IReportNode, MongoRestorePresenter>();
		container.RegisterTransient<ISymbolView, MongoRestoreToolForm>();
		container.RegisterTransient<IDatabasePresenter, DatabaseWindowPresenter>();
		container.RegisterNamed<IActionHandler, ScriptGenerationHandler>("mongorestore");
		container.RegisterSingleton<IMongoToolService, MongoToolService>();
		container.RegisterNamed<IActionHandler, ObjectOpenHandler>("mongotop");
		container.RegisterTransient<IFreewareFeatureAware, TopViewModel>();
		container.RegisterTransient<IReportView, MongoTopToolForm>();
		// Every key through the shard group, from addreplicaset, deletereplicaset, editreplicaset
		// and setprimaryreplicaset to addshard and deleteshard, is an ExtendedCommandNames value.
		container.RegisterTransient<IShardPresenter, ItemListPresenter>();
		container.RegisterTransient<IMessageRoute, ReplicaMemberViewModel>();
		container.RegisterTransient<IPipelineStages, AddReplicaSetMemberForm>();
		container.RegisterTransient<IMemberPresenter, OptionBinder>();
		container.RegisterNamed<IActionHandler, ChildNodeAddHandler>("addreplicaset");
		container.RegisterNamed<IActionHandler, RemoveMemberHandler>("deletereplicaset");
		container.RegisterNamed<IActionHandler, ItemSelectHandler>("editreplicaset");
		container.RegisterTransient<ILockableItem, ConnectionSettingsViewModel>();
		container.RegisterTransient<IPaneLayout, AddReplicaSetHostForm>();
		container.RegisterTransient<IAddReplicaSetHostModel, DetailsBinder>();
		container.RegisterTransient<IComparisonPolicy, RecordPropertyMapper>();
		container.RegisterNamed<IActionHandler, ItemRemoveHandler>("setprimaryreplicaset");
		container.RegisterTransient<IPrimerCoat, ReplicaPriorityViewModel>();
		container.RegisterTransient<IChromeRegions, SetPrimaryReplicaSetMemberForm>();
		container.RegisterTransient<IMemberRemovalPresenter, LabelBinder>();
		container.RegisterTransient<IHighlightStyle, AddShardPresenter>();
		container.RegisterTransient<IKeyBindings, AddShardForm>();
		container.RegisterTransient<IServerSelectionPresenter, ListBinder>();
		container.RegisterNamed<IActionHandler, SelectionHandler>("addshard");
		container.RegisterTransient<ISyntaxRules, DeleteShardPresenter>();
		container.RegisterTransient<IFileActions, DeleteShardForm>();
		container.RegisterTransient<IColumnEditorPresenter, NotifyBinder>();
		container.RegisterNamed<IActionHandler, ColumnEditHandler>("deleteshard");
		// "newview" and "deleteview" come from ExtendedCommandNames, and CollectionTabOpener is
		// registered as a singleton just after them.
		container.RegisterNamed<IActionHandler, CopyNameHandler>("newview");
		container.RegisterTransient<IAuditLog, QueryEditorPresenter>();
		container.RegisterTransient<ISettingsHost, NewViewForm>();
		container.RegisterTransient<ICopyNamePresenter, ComputedBinding>();
		container.RegisterNamed<IActionHandler, NodeCollectorHandler>("deleteview");
		container.RegisterTransient<IItemSet, BatchOperation>();
		container.RegisterTransient<IValueList, DeleteTableForm2>();
		container.RegisterTransient<INodeListPresenter, FlagBinding>();
		container.RegisterSingleton<ICollectionActions, CollectionTabOpener>();
		container.RegisterTransient<IQueryPlan, ViewEditorPresenter>();
		container.RegisterTransient<IWorkspaceOptions, ViewEditorForm>();
		container.RegisterTransient<IEnumSelectionPresenter, EnumSelectionPresenter>();
		// "ItemScriptToClipboard" and "ItemScriptToEditor" match CommandNames, while its
		// ItemScriptAs and ItemScriptType constants have no handler here.
		container.RegisterNamed<IActionHandler, CopyValueCommand>("ItemScriptToClipboard");
		container.RegisterNamed<IActionHandler, ViewDataHandler>("ItemScriptToEditor");
		container.RegisterTransient<IScheduledItem, CopyViewModel>();
		container.RegisterTransient<ILocator, ScriptCommandForm>();
		container.RegisterTransient<ISettingsSectionPresenter, SettingsSectionPresenter>();
		container.RegisterTransient<IShowCommandAction, SetTitleCommand>();
		container.RegisterTransient<IChangeSource, DataLoader>();
		container.RegisterTransient<ILayoutConfigurator, DataViewerBinder>();
	}

	/// <summary>
	/// This only wraps the filled container in StartupService and calls Run, so anything that must
	/// be resolvable has to be registered before this is called.
	/// </summary>
	private static void Start(IDiContainer container)
	{
		var startup = new StartupService(container);
		startup.Run();
	}
}
