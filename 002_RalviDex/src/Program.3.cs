/*
 * Starts the Windows Forms program. Main first installs an MD5 hasher factory into the MongoDB
 * driver and switches on visual styles and default text rendering. It then builds a
 * ServiceContainer, fills it in RegisterServices, and passes it to StartApplication.
 * RegisterServices binds hundreds of contracts to implementations through the container's
 * IConverterRegistry interface. Some bindings use RegisterType, some RegisterSingletonType, and
 * many IPageMapper implementations are registered under separate names taken from StringLookup or
 * StringTable. StartApplication hands the finished container to a CrashReporter and calls Start,
 * so every binding exists before anything started from there can look one up.
 */
using System;

/// <summary>
/// Holds no fields. All shared state is the container that Main creates and passes down as an
/// argument, so the two helper methods depend only on what they receive.
/// </summary>
static class Program
{
   /// <summary>
   /// Windows Forms needs the main thread in a single-threaded COM apartment for features such as
   /// the clipboard, drag-and-drop and the common file dialogs. Without this attribute those calls
   /// can fail at run time.
   /// </summary>
   [STAThread]
   internal static void Main()
   {
      // Assigned before anything else so that any MD5 hashing requested through
      // MongoDB.Driver.MD5Hash later uses this factory. The lambda builds a new Md5HashAlgorithm
      // each time the delegate is invoked, rather than handing out one shared hasher.
      MongoDB.Driver.MD5Hash.CreateExternalMd5Hasher = () => new Md5HashAlgorithm();
      // Must run before the first control or window is created. Controls made earlier keep the
      // classic, unstyled look.
      System.Windows.Forms.Application.EnableVisualStyles();
      // Passing false makes controls draw text with GDI through TextRenderer by default. Windows
      // Forms throws InvalidOperationException if this is called after the first window exists, so
      // it has to stay ahead of any code that might build a form.
      System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
      // The container exists only as this local variable. RegisterServices and StartApplication
      // both receive it typed as IConverterRegistry, so the rest of the program reaches it only
      // through what those two calls pass on.
      ServiceContainer container = new ServiceContainer();
      // Registration finishes here, before StartApplication. Nothing in this file adds bindings
      // after this call returns.
      RegisterServices(container);
      // Nothing follows this call, so Main ends as soon as StartApplication returns.
      StartApplication(container);
   }

   /// <summary>
   /// Makes bindings only; it resolves nothing and builds no service instances itself. In each
   /// generic call the first type argument is the contract and the second is the implementation
   /// bound to it. Only members of the IConverterRegistry interface are used, so any object
   /// implementing that interface could be filled this way.
   /// </summary>
   private static void RegisterServices(IConverterRegistry container)
   {
      // Registers the container under its own interface as a ready instance rather than as a type.
      // Classes that ask the container for IConverterRegistry can then reach this same registry.
      container.Register<IConverterRegistry>(container);
      // RegisterSingletonType and RegisterType are chosen per contract throughout this method.
      // That choice is part of the wiring and should be kept when a line is moved or copied.
      container.RegisterSingletonType<ITextProvider2, EnabledOption>();
      // The implementation type argument here is ITextProvider2, the contract bound on the line
      // above to EnabledOption, not a concrete class. The two lines are linked and should be
      // changed together.
      container.RegisterSingletonType<ISettingsProvider, ITextProvider2>();
      container.RegisterType<IPageInfo, DisplayNameProvider>();
      container.RegisterType<IErrorReporter2, ErrorReporter>();
      container.RegisterType<IMetaSource, JobRunner>();
      container.RegisterType<IPageLogger, ProgressDialog2>();
      container.RegisterType<IConfigBinding, ConfigPresenter2>();
      // This is the first named binding. Many IPageMapper implementations share this one contract
      // and differ only by the name string that StringLookup.GetString returns for its integer
      // key. Code asking for one particular mapper must supply the same name, so the key on each
      // such line has to stay as it is when the line is edited or moved.
      container.RegisterNamedType<IPageMapper, TargetHandler>(StringLookup.GetString(-1399657899));
      container.RegisterNamedType<IPageMapper, NoOpHandler>(StringLookup.GetString(-1399672770));
      container.RegisterType<IPageCommandsBase, UpdateChecker>();
      container.RegisterType<IBrowserView, BrowserForm2>();
      container.RegisterType<IStatusView, StatusPresenter2>();
      container.RegisterNamedType<IPageMapper, QueryHandler>(StringLookup.GetString(-1399655953));
      // Only the closed generic form for AppConfiguration is bound. A request for IEntryStore with
      // any other type argument finds no binding in this method.
      container.RegisterSingletonType<IEntryStore<AppConfiguration>, ChecksummedFileStore<AppConfiguration>>();
      container.RegisterType<IToolbarView, AsyncPageRunner>();
      container.RegisterType<ILifecycleHandler, ProgressDialog3>();
      container.RegisterType<IMenuHost, ModelPresenter>();
      container.RegisterSingletonType<IEntryFactory, ContextHolder>();
      container.RegisterSingletonType<IDocumentTree, PlaybackQueue>();
      container.RegisterSingletonType<ViewContext, SelectionPresenter3>();
      container.RegisterSingletonType<IPageColorProvider, CommandRouter>();
      container.RegisterSingletonType<IDocumentCollectionEditor, TreeSelectionModel>();
      // ProjectStore is bound under IStorageService, and the next line uses IStorageService itself
      // as the implementation for another contract.
      container.RegisterSingletonType<IStorageService, ProjectStore>();
      // As with ISettingsProvider above, the second type argument is a contract bound on the
      // previous line rather than a concrete class. Changing the IStorageService binding therefore
      // also affects INodeView.
      container.RegisterType<INodeView, IStorageService>();
      container.RegisterSingletonType<IPageMetadata, QueryResultsViewModel>();
      container.RegisterType<IErrorLogger2, MessageDisplay>();
      container.RegisterType<IPageTextWriter, MessageDialogService>();
      container.RegisterType<ISessionCommands, NotificationDialog>();
      container.RegisterType<ISchemaLookup, FormStateProvider>();
      container.RegisterType<IValueReader, DialogService>();
      container.RegisterSingletonType<IServerView, PrivilegeTabFactory>();
      // MainForm and the other form classes are only registered here, not created. They are built
      // later, once something resolves them, which keeps their creation after the visual-style and
      // text-rendering settings made in Main.
      container.RegisterSingletonType<IPageView, MainForm>();
      container.RegisterSingletonType<IWorkspace2, SessionPresenter>();
      container.RegisterSingletonType<DialogContext, ControlFactory>();
      container.RegisterNamedType<IPageMapper, RefreshHandler3>(StringLookup.GetString(-1399655986));
      container.RegisterNamedType<IPageMapper, ForwardingHandler>(StringLookup.GetString(-1399654860));
      container.RegisterNamedType<IPageMapper, PageLoadHandler>(StringLookup.GetString(-1399654737));
      container.RegisterNamedType<IPageMapper, ErrorLoggingInterceptor>(StringLookup.GetString(-1399655367));
      container.RegisterType<CommandBase3, ExceptionGuardedCommand>();
      container.RegisterType<IDatabaseBrowser, QueryRunner>();
      container.RegisterType<IViewHost, ConfigurationView>();
      container.RegisterType<ISettingsPage, SettingsBinding2>();
      container.RegisterNamedType<IPageMapper, NotificationForwarder>(StringLookup.GetString(-1399416593));
      container.RegisterType<IQueryHandler, ConfiguredWorker>();
      container.RegisterType<IEditorHost, ScriptEditorPresenter>();
      container.RegisterType<IEditorTab, ValueEntryForm>();
      container.RegisterType<xl, PairBinding>();
      container.RegisterNamedType<IPageMapper, ObjectEventRouter>(StringLookup.GetString(-1399423486));
      container.RegisterType<IPageDeleteSink, ContextHolder7>();
      container.RegisterNamedType<IPageMapper, ActionHandler4>(StringLookup.GetString(-1399657946));
      container.RegisterNamedType<IPageMapper, ExitHandler>(StringLookup.GetString(-1399654571));
      container.RegisterNamedType<IPageMapper, ConnectionHolder>(StringLookup.GetString(-1399655101));
      container.RegisterNamedType<IPageMapper, EscapedRequestHandler>(StringLookup.GetString(-1399657825));
      container.RegisterNamedType<IPageMapper, ServerContext>(StringLookup.GetString(-1399656164));
      container.RegisterNamedType<IPageMapper, ReloadHandler3>(StringLookup.GetString(-1399654645));
      container.RegisterNamedType<IPageMapper, ContextPairBinding>(StringLookup.GetString(-1399655145));
      container.RegisterNamedType<IPageMapper, StatusReporter>(StringLookup.GetString(-1399682932));
      container.RegisterNamedType<IPageMapper, ContextMenuBuilder>(StringLookup.GetString(-1399655058));
      container.RegisterNamedType<IPageMapper, ItemActionHandler>(StringLookup.GetString(-1399682905));
      container.RegisterNamedType<IPageMapper, ReportSink>(StringLookup.GetString(-1399654816));
      container.RegisterNamedType<IPageMapper, ContextHolder4>(StringLookup.GetString(-1399423460));
      container.RegisterNamedType<IPageMapper, EventDispatcher>(StringLookup.GetString(-1399416390));
      container.RegisterType<Dispatcher, MessageDispatcher>();
      container.RegisterType<IPageArchive, ExportController>();
      container.RegisterType<IConnectionPanel, ScanOptionsDialog>();
      container.RegisterType<IShell, MainPresenter2>();
      container.RegisterType<IHostEnvironment, SettingsAdapter>();
      container.RegisterNamedType<IPageMapper, ContextHolder2>(StringLookup.GetString(-1399657854));
      container.RegisterType<IDatabaseView, ConnectionEditor>();
      container.RegisterType<IMainEditor, CacheSettingsDialog>();
      container.RegisterType<IBindable4, EntityMapper>();
      // The name for this binding comes from StringTable.DefaultValue instead of a
      // StringLookup.GetString call. Code that asks for this particular mapper has to use that
      // same StringTable value as the key.
      container.RegisterNamedType<IPageMapper, ContextHolder8>(StringTable.DefaultValue);
      container.RegisterNamedType<IPageMapper, ContextAwareHandler>(StringLookup.GetString(-1399657575));
      container.RegisterNamedType<IPageMapper, ServiceHolder>(StringLookup.GetString(-1399654505));
      container.RegisterType<IConnectionOption, ViewSettingsPage>();
      container.RegisterType<ICommandBar, InputDialog5>();
      container.RegisterType<IBindable2, StateSyncBinding>();
      container.RegisterNamedType<IPageMapper, ItemRegistry>(StringLookup.GetString(-1399423447));
      container.RegisterType<IBatchWriter2, DocumentBrowser3>();
      container.RegisterType<IQueryBuilder2, TabbedWorkspaceForm>();
      container.RegisterType<IEditorPresenter, EditorPresenter>();
      container.RegisterNamedType<IPageMapper, SessionTracker>(StringLookup.GetString(-1399770046));
      container.RegisterType<IPageFilter, ConnectionWatcher>();
      container.RegisterType<IRenamable, BrowserForm>();
      container.RegisterType<IBindingTarget, ValueBinder>();
      container.RegisterNamedType<IPageMapper, ArgumentOnlyFilter>(StringLookup.GetString(-1399424591));
      container.RegisterType<IEditorBase, ExportSettingsTask>();
      container.RegisterType<IOptionsView, SettingsDialog2>();
      container.RegisterType<adg, bsu>();
      container.RegisterNamedType<IPageMapper, NavigatorHandler>(StringLookup.GetString(-1399415994));
      container.RegisterType<IUserNamesEditor, ActionQueue>();
      container.RegisterType<IDatabaseNamesEditor, ArrayResultForm>();
      container.RegisterType<bex, ApplyResultCommand>();
      container.RegisterType<IEntryWriter, ContextHolder5>();
      container.RegisterType<IPageIndexer, DelegatingWrapper>();
      container.RegisterType<ICommandDispatcher, StateProvider>();
      container.RegisterType<IEditorPane, DocumentEditorModel>();
      container.RegisterType<IPageStore, ImportOptionsDialog>();
      container.RegisterType<IView, CachePresenter>();
      container.RegisterType<BaseHandler, TreeHostHandler>();
      container.RegisterNamedType<IPageMapper, ContextConsumer>(StringLookup.GetString(-1399656021));
      container.RegisterType<IAliasProvider, bsy>();
      container.RegisterType<IValueSource, AboutDialog2>();
      container.RegisterType<IBindable7, BoundViewModel>();
      container.RegisterType<SourceModel, LicenseStatusPresenter>();
      container.RegisterType<IPaginator, ProgressForm2>();
      container.RegisterType<IMapDefinition, ItemMapper>();
      container.RegisterNamedType<IPageMapper, PaObserver>(StringLookup.GetString(-1399654439));
      container.RegisterType<IRowSource, ImportPresenter>();
      container.RegisterType<IDialogView, ValueEditDialog>();
      container.RegisterType<IReportPresenter, ReportPresenter>();
      container.RegisterType<IStartable, SourceHandler>();
      container.RegisterType<IPageCommands, StatusReporter2>();
      container.RegisterType<ILogWriter3, AboutDialog>();
      container.RegisterType<IBindingPresenter, SecondaryBindingController>();
      container.RegisterType<IRenameable2, PaHolder>();
      container.RegisterNamedType<IPageMapper, ArgumentGuard>(StringLookup.GetString(-1399655124));
      container.RegisterNamedType<IPageMapper, ProviderHolder2>(StringLookup.GetString(-1399654623));
      container.RegisterNamedType<IPageMapper, DatabaseContext>(StringLookup.GetString(-1399654536));
      container.RegisterType<IReportSource, SettingsViewModel>();
      container.RegisterType<IPageBuilder, SettingsForm>();
      container.RegisterType<bbt, SettingsBinder>();
      container.RegisterType<IRefreshable3, cjs>();
      container.RegisterType<IFlushable, FileSaveCommand>();
      container.RegisterType<IPageRefresher, FileImportAction>();
      container.RegisterNamedType<IPageMapper, SessionProvider>(StringLookup.GetString(-1399657802));
      container.RegisterType<IPageIndexSet, StatusItemView>();
      container.RegisterType<IPanelView, ThemedPanel>();
      container.RegisterType<zt, ItemListPresenter3>();
      container.RegisterSingletonType<IArgumentBinder, SessionIndex>();
      container.RegisterNamedType<IPageMapper, ItemPersistenceHandler>(StringLookup.GetString(-1399416566));
      container.RegisterType<IPageSchema, bua>();
      container.RegisterType<IPageRepository, FileBrowserForm>();
      container.RegisterType<IRootView, ProjectPresenter>();
      container.RegisterSingletonType<IAccessor, HandlerRegistry>();
      container.RegisterNamedType<IPageMapper, MessageHandler2>(StringLookup.GetString(-1399769999));
      container.RegisterType<IIndexNode, MongoQuerySource>();
      container.RegisterType<IQueryEditor3, QueryResultsPanel>();
      container.RegisterType<INotificationView, NotificationPresenter>();
      container.RegisterSingletonType<IDocumentEditor3, SubscriptionTracker>();
      container.RegisterNamedType<IPageMapper, ProviderHolder>(StringLookup.GetString(-1399424715));
      container.RegisterType<IQueryResult, HistoryViewModel>();
      container.RegisterType<IDocumentPanel, TreeBrowserPanel>();
      container.RegisterType<IViewBinding, ListPresenter>();
      container.RegisterSingletonType<IItemNamer, ServiceBinder>();
      container.RegisterNamedType<IPageMapper, EntryMarkHandler>(StringLookup.GetString(-1399416147));
      container.RegisterType<ITableView2, SyncSession>();
      container.RegisterType<IDocumentEditor22, ExplorerPanel>();
      container.RegisterType<asw, StoreBinder>();
      container.RegisterSingletonType<IConnectionBinder, ActivityFilter>();
      container.RegisterNamedType<IPageMapper, ForwardingHandler2>(StringLookup.GetString(-1399682834));
      container.RegisterType<ITreeView, BatchRunner>();
      container.RegisterType<IPageCatalogWriter, ConfigurationPanel>();
      container.RegisterType<IConnectionView, ConnectionPresenter>();
      container.RegisterType<IFileManager, DataViewController>();
      container.RegisterSingletonType<IUserRoleEditor, ScriptEmitter>();
      container.RegisterNamedType<IPageMapper, RequestForwarder>(StringLookup.GetString(-1399416510));
      container.RegisterType<IWizardPage, ImportWorkflow>();
      container.RegisterType<IDataView, ImportSettingsPage>();
      container.RegisterType<bok, SettingsBinding>();
      container.RegisterType<IPageDocumentStore, DocumentBrowser2>();
      container.RegisterType<IRequestProcessor, DocumentCollectionBinder>();
      container.RegisterType<IDocumentBatch2, DocumentFeed>();
      container.RegisterType<ICommandHandler, QueryHandler2>();
      container.RegisterSingletonType<IAcceptor, cid>();
      container.RegisterType<IColumnEditor, TableEditor>();
      container.RegisterType<IIndexEditor, TableEditor2>();
      container.RegisterType<ICacheView, SessionPresenter2>();
      // ScopeDialog is bound under two contracts, IQueryService here and IPagedCursor on the next
      // line. Replacing or renaming the class means editing both registrations.
      container.RegisterType<IQueryService, ScopeDialog>();
      // This is a separate binding from the one above. Removing either line leaves the other
      // contract still mapped to ScopeDialog.
      container.RegisterType<IPagedCursor, ScopeDialog>();
      container.RegisterType<IDataSource, DocumentEditorDialog>();
      container.RegisterType<IPageCursor, DocumentEditorForm>();
      container.RegisterType<IConnectionSession, ScopeSelectionDialog>();
      container.RegisterType<ISchemaReader, UserRolesEditor>();
      container.RegisterType<IRoleEditor3, DatabaseRolesView>();
      container.RegisterType<CommandSource, SettingsBinder2>();
      container.RegisterNamedType<IPageMapper, ItemEventForwarder>(StringLookup.GetString(-1399416416));
      container.RegisterNamedType<IPageMapper, EventRouter>(StringLookup.GetString(-1399424537));
      container.RegisterType<RegistryBase, ItemRegistry2>();
      container.RegisterType<IQueryFilter, ModelProvider>();
      container.RegisterType<IPermissionSet, CollectionNameProvider>();
      container.RegisterType<IPageNameCollection, CheckedListForm>();
      container.RegisterType<IItemHandler, ItemProcessor>();
      container.RegisterType<IPrivilegeEditor, ProcessorAdapter>();
      container.RegisterType<IPrivilegeEditor2, RolePrivilegeEditor>();
      container.RegisterType<IWorkspaceView, cjg>();
      container.RegisterType<bbu, PropertyBinding>();
      container.RegisterType<IColumnSource, ActionQueueRunner>();
      container.RegisterType<IFilterSink2, SummaryDialog>();
      container.RegisterType<IViewModelBinding, ViewModelBinder>();
      container.RegisterNamedType<IPageMapper, ContextAwareCommand>(StringLookup.GetString(-1399416697));
      container.RegisterSingletonType<IPageWriter, PendingItemList>();
      container.RegisterType<ProfileModel, MapReducePanel>();
      container.RegisterType<IScriptRunner, CacheSettingsView>();
      container.RegisterType<IView2, ProfilePresenter2>();
      container.RegisterType<IChangeNotifier2, ProfileSerializer>();
      container.RegisterNamedType<IPageMapper, RecordHandler>(StringLookup.GetString(-1399415122));
      container.RegisterSingletonType<IObjectIdExporter, SourceHolder>();
      container.RegisterType<IImportJob, FileImporter>();
      container.RegisterType<IPageQueryBase, PathOptionsForm>();
      container.RegisterType<IViewPresenter, SettingsPresenter2>();
      container.RegisterType<IEditorView, DocumentEditor>();
      container.RegisterType<IPageStatistics, ToolbarForm>();
      container.RegisterType<IBindable5, BindingRegistration>();
      container.RegisterNamedType<IPageMapper, ModelBinding>(StringLookup.GetString(-1399424989));
      container.RegisterNamedType<IPageMapper, ServiceHandler>(StringLookup.GetString(-1399416800));
      container.RegisterType<IVisitor, SubscriptionRegistry3>();
      container.RegisterNamedType<IPageMapper, ContextHolder9>(StringLookup.GetString(-1399415909));
      container.RegisterType<SourceNode, DeletionJob>();
      container.RegisterType<IKeyCollector, SelectionDialog>();
      container.RegisterType<ICompilable, ExecuteStage>();
      container.RegisterType<IRoleEditorView, RoleEditorViewModel>();
      container.RegisterType<IListView, RoleEditorView>();
      container.RegisterType<IResultView, ResultPresenter>();
      container.RegisterNamedType<IPageMapper, StoreBinding>(StringLookup.GetString(-1399424630));
      container.RegisterNamedType<IPageMapper, ContextHolder3>(StringLookup.GetString(-1399416434));
      container.RegisterType<SubscriptionBase, SubscriptionRegistry>();
      container.RegisterNamedType<IPageMapper, HostContext>(StringLookup.GetString(-1399416054));
      container.RegisterType<IPageNameList, BatchExportTask>();
      container.RegisterType<IFormNotifier, ListResultForm>();
      container.RegisterType<IRefreshable2, PageRefreshCommand>();
      container.RegisterSingletonType<IRowCopier, SubscriptionRegistry4>();
      container.RegisterType<IPageController, QueryConsoleSession>();
      container.RegisterType<ICollectionView, DocumentPanel>();
      container.RegisterType<IViewBindable, ProfilePresenter3>();
      container.RegisterNamedType<IPageMapper, SelectionHandler>(StringLookup.GetString(-1399749444));
      container.RegisterSingletonType<IExportService, SubscriptionRegistry2>();
      container.RegisterType<IDocumentView, BatchRunner2>();
      container.RegisterType<IPageOptions, TaskPage>();
      container.RegisterType<fe, DocumentPresenter>();
      container.RegisterNamedType<IPageMapper, RequestHandler3>(StringLookup.GetString(-1399423420));
      container.RegisterType<IPageOptions2, IndexCreationModel>();
      container.RegisterType<IPageRecordSet, PageNameDialog>();
      container.RegisterType<IModelSync, ModelSyncBinding>();
      container.RegisterNamedType<IPageMapper, RequestHandler2>(StringLookup.GetString(-1399416277));
      container.RegisterType<IEndpointSource, PathRunner>();
      container.RegisterType<IBeginSource, InputDialog4>();
      container.RegisterType<IBindable3, DocumentBinding>();
      container.RegisterNamedType<IPageMapper, ModelWriter>(StringLookup.GetString(-1399424772));
      container.RegisterType<IBatchAdder, DataSourceHandler>();
      container.RegisterNamedType<IPageMapper, DocumentHandler3>(StringLookup.GetString(-1399416229));
      container.RegisterType<INotifier2, FormOverlayHost>();
      container.RegisterType<IColumnFormatter, ContextWrapper>();
      container.RegisterType<IBinder, SshConnectTask>();
      // If this adapter and SaveFileDialogAdapter on the next line show the Windows Forms common
      // file dialogs, they depend on the single-threaded apartment that STAThread sets for Main's
      // thread.
      container.RegisterType<IConnectionSettings, OpenFileDialogAdapter>();
      container.RegisterType<IPageSettings2, SaveFileDialogAdapter>();
      container.RegisterNamedType<IPageMapper, HostedPresenter>(StringLookup.GetString(-1399424942));
      container.RegisterType<IPageBinder2, cjr>();
      container.RegisterType<IUserInfo, ScriptQueryCommand>();
      container.RegisterType<IPageSettings3, ActivationDialog>();
      container.RegisterType<ccy, DetailsPresenter2>();
      container.RegisterNamedType<IPageMapper, ConfigurationHolder>(StringLookup.GetString(-1399415845));
      container.RegisterType<IDocumentHost, lb>();
      container.RegisterType<IEditorView2, PageRunner>();
      container.RegisterType<IErrorReporter, InputDialog>();
      container.RegisterType<ICommandMarker, SessionCommand>();
      container.RegisterType<IItemSource, SelectedItemsEditor>();
      container.RegisterType<IPageQuery, ExportSettingsPanel>();
      container.RegisterType<IConfigurable, chf>();
      container.RegisterNamedType<IPageMapper, ExportHandler>(StringLookup.GetString(-1399769711));
      container.RegisterType<IStoreBrowser, ExportPage>();
      container.RegisterType<IPageCatalog2, OptionsPage2>();
      container.RegisterType<IBindingHost2, MainBindingController>();
      container.RegisterNamedType<IPageMapper, PolicyHandler>(StringLookup.GetString(-1399769695));
      container.RegisterSingletonType<IValueAssigner, SubscriptionManager>();
      container.RegisterNamedType<IPageMapper, HostHolder>(StringLookup.GetString(-1399769668));
      container.RegisterType<IItemListView, DocumentListController>();
      container.RegisterType<IRoleView, ContentForm>();
      container.RegisterType<xm, ItemBindingList>();
      container.RegisterType<IFilterView, BackupJobEditor>();
      container.RegisterType<IPageBatch, ConnectionSettingsForm>();
      container.RegisterType<IBindingHost, ReportBinder>();
      container.RegisterNamedType<IPageMapper, CommandHandler>(StringLookup.GetString(-1399413447));
      container.RegisterNamedType<IPageMapper, SelectorWithSource>(StringLookup.GetString(-1399423404));
      container.RegisterNamedType<IPageMapper, ConnectionHandler2>(StringLookup.GetString(-1399416757));
      container.RegisterType<IConfigSection, ConnectionSettingsPresenter>();
      container.RegisterType<IRecordWriter2, CacheSettingsForm>();
      container.RegisterType<awd, ResultMapper>();
      container.RegisterType<IModelMapper, ModelMapper>();
      container.RegisterNamedType<IPageMapper, RequestHandler>(StringLookup.GetString(-1399423389));
      container.RegisterType<IStatsProvider, DocumentSaveTask>();
      container.RegisterType<IBindableView, ResultViewDialog>();
      container.RegisterType<IBindable, RecordViewBinding>();
      container.RegisterType<IConnectionItem, ConnectionTask>();
      container.RegisterType<ISettingsView, SettingsDialog3>();
      container.RegisterType<abq, PropertyBinder2>();
      container.RegisterNamedType<IPageMapper, PaRelay>(StringLookup.GetString(-1399413392));
      container.RegisterType<ISortEditor, PageSyncJob>();
      container.RegisterType<IPageBuilder2, StepProgressForm>();
      container.RegisterType<IPresenterView, CredentialsPresenter>();
      container.RegisterNamedType<IPageMapper, ContextBinder>(StringLookup.GetString(-1399423098));
      container.RegisterNamedType<IPageMapper, SessionHolder>(StringLookup.GetString(-1399424754));
      container.RegisterType<IJob, ExportJob>();
      container.RegisterType<IMetricSource, PageSettingsForm>();
      container.RegisterType<rm, CompareController>();
      container.RegisterNamedType<IPageMapper, SessionBinding>(StringLookup.GetString(-1399416653));
      container.RegisterType<IDataLoader, BatchRunner3>();
      container.RegisterType<ISelectionSink, ResultDialog>();
      container.RegisterType<IApplyable, ApplyCommand>();
      container.RegisterSingletonType<IItemWriter2, EventUnsubscriber>();
      container.RegisterType<IPageTable, CollectionQueryTab>();
      container.RegisterType<ITableBuilder, PageCacheView>();
      container.RegisterType<anh, ConfigPresenter3>();
      // If this handler places data on the Windows clipboard, it also needs the single-threaded
      // apartment set by STAThread on Main.
      container.RegisterNamedType<IPageMapper, ClipboardCopyHandler>(StringLookup.GetString(-1399655189));
      container.RegisterNamedType<IPageMapper, OpenItemCommand>(StringLookup.GetString(-1399415164));
      container.RegisterType<IStatusBar, ClipboardCopyPage>();
      container.RegisterType<IPageCatalog, ListDialog>();
      container.RegisterType<bby, MappingApplier>();
      container.RegisterType<IPlainTextSink, SettingsHolder>();
      container.RegisterType<IIndexView, AsyncDocumentLoader>();
      container.RegisterType<IPageSaver, ItemBinder>();
      container.RegisterSingletonType<ITextItemWriter, HostedService>();
      container.RegisterType<IFilterEditor, QueryExecutor>();
      container.RegisterType<IUsageDisplay, UsageTreeForm>();
      container.RegisterType<axp, RecordEditor>();
      container.RegisterNamedType<IPageMapper, ResultForwarder>(StringLookup.GetString(-1399769788));
      container.RegisterSingletonType<IRowSink, SessionRegistry>();
      container.RegisterType<IFilterNode, ServerStatusMonitor>();
      container.RegisterType<IPriorityItem, ColorCodedPanel>();
      container.RegisterType<su, ItemBinding>();
      // This is the last binding. A new registration belongs somewhere before the end of this
      // method, because Main calls StartApplication right after it returns and no code shown here
      // registers anything later.
      container.RegisterNamedType<IPageMapper, HostBinding>(StringLookup.GetString(-1399424692));
   }

   /// <summary>
   /// Receives the filled container, typed as IConverterRegistry, and does nothing with it except
   /// pass it to CrashReporter.
   /// </summary>
   private static void StartApplication(IConverterRegistry container)
   {
      // CrashReporter is created directly with new rather than resolved from the container. It
      // receives the whole container, so it can reach every binding made in RegisterServices.
      CrashReporter reporter = new CrashReporter(container);
      // This is the final call in Main's chain. Main has no code after StartApplication, so the
      // program's run lasts only as long as this call takes to return.
      reporter.Start();
   }
}
