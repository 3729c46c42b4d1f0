/// <summary>
/// Turns a command on a tree item into one operation. Each top-level class implements
/// IActionHandler, and its Handle method reads the clicked item and the optional ActionContext. It
/// then either resolves a presenter or action from the DI container or calls a service given to its
/// constructor. Many handlers first find the owning database or server through NodeExtensions.
/// Handlers that open windows give the presenter's subject to windowManager.SetParent.
/// WindowCacheHandler keeps a static cache of server windows. ConnectDialogHandler and
/// RefreshObjectHandler keep state in instance fields, which Handle writes and a background job and
/// a completion callback later read.
/// </summary>
internal class ScriptItemActionHandler : IActionHandler {
public ScriptItemActionHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
/// <summary>
/// Acts only when the item is an IEntityBinding; any other item, and the context, are ignored.
/// </summary>
public void Handle(IItem item, ActionContext context) {
if (item is IEntityBinding) {
// The action is resolved when Handle runs, not in the constructor.
container.Resolve<IScriptItemAction>().Execute((IEntityBinding)item);
return;
}
}
private readonly IDiContainer container;
}
/// <summary>
/// Opens an object editor window for the item's database and routes its saves back through a
/// per-call context object.
/// </summary>
internal class ObjectEditWindowHandler : IActionHandler {
public ObjectEditWindowHandler(IDiContainer diContainer, IHierarchyNode windowManager) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
if (windowManager == null) {
throw new System.ArgumentNullException("windowManager");
}
container = diContainer;
this.windowManager = windowManager;
}
public void Handle(IItem item, ActionContext context) {
// A new context per call, so each editor's save callback refers to its own presenter and not to a
// shared field.
ObjectEditWindowHandler.ObjectEditContext editContext = new ObjectEditWindowHandler.ObjectEditContext();
IMongoRepository database = NodeExtensions.GetDatabase(item);
editContext.Presenter = container.Resolve<IObjectEditorPresenter>();
// The save handler is attached before the database is set and before the window is shown, so saves
// made in this window reach OnItemChanged.
editContext.Presenter.Subject().AddSaved(new EntityBindingHandler(editContext.OnItemChanged));
editContext.Presenter.Subject().SetDatabase(database);
// Giving the subject to the window manager is what displays the editor; everything before this
// only configures it.
windowManager.SetParent(editContext.Presenter.Subject());
}
private readonly IDiContainer container;
private readonly IHierarchyNode windowManager;
private sealed class ObjectEditContext {
public IObjectEditorPresenter Presenter;
public ObjectEditContext() {
}
/// <summary>
/// Applies the saved binding to the subject of the presenter captured in Handle.
/// </summary>
internal void OnItemChanged(IEntityBinding binding) {
ObjectEditorHelper.ApplySaved(binding, Presenter.Subject());
}
}
}
internal class ViewDataHandler : IActionHandler {
public ViewDataHandler(IShellService shellAction) {
this.shellAction = shellAction;
}
public void Handle(IItem item, ActionContext context) {
// Only a ViewDataContext supplies the template; with any other context type the handler does
// nothing.
ViewDataContext viewContext = context as ViewDataContext;
if (viewContext == null) {
return;
}
IMongoRepository database = NodeExtensions.GetDatabase(item);
// Opens the item's database with the flag set to true and a script that the item builds for the
// context's template.
shellAction.OpenDatabase(database, true, item.GetScriptFor(viewContext.GetTemplate()));
}
private readonly IShellService shellAction;
}
internal class RefreshViewHandler : IActionHandler {
public RefreshViewHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
/// <summary>
/// Ignores both item and context and shows the form of the settings presenter's provider.
/// </summary>
public void Handle(IItem item, ActionContext context) {
container.Resolve<ISettingsPresenter>().Provider().ShowForm();
}
private readonly IDiContainer container;
}
internal class ChildNodeAddHandler : IActionHandler {
public ChildNodeAddHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// The server is found from the item's position in the tree, so any node under a server works.
IServer server = NodeExtensions.GetServerNode(item);
container.Resolve<IMemberPresenter>().Subject().Route(server);
}
private readonly IDiContainer container;
}
internal class ItemRemoveHandler : IActionHandler {
public ItemRemoveHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Items that are not IEntityNode are ignored.
IEntityNode node = item as IEntityNode;
if (node == null) {
return;
}
container.Resolve<IMemberRemovalPresenter>().Subject().Connect(node);
}
private readonly IDiContainer container;
}
internal class ItemSelectHandler : IActionHandler {
public ItemSelectHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IEntityNode node = item as IEntityNode;
if (node == null) {
return;
}
container.Resolve<IMemberPresenter>().Subject().Hook(node);
}
private readonly IDiContainer container;
}
/// <summary>
/// Removes a member node from the workspace after a yes/no lookup, logging any failure.
/// </summary>
internal class RemoveMemberHandler : IActionHandler {
public RemoveMemberHandler(IWorkspace workareaModel, IDiContainer diContainer) {
if (workareaModel == null) {
throw new System.ArgumentNullException("workareaModel");
}
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
workspace = workareaModel;
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IEntityNode node = item as IEntityNode;
if (node == null) {
return;
}
// The prompt text embeds the node title, for example title "ops" gives "Are you sure you want to
// remove 'ops' member?"; when Contains returns false nothing is removed.
if (!container.Resolve<ISettingLookup>().Contains(string.Format("Are you sure you want to remove '{0}' member?", node.Title))) {
return;
}
// An exception from RemoveUser is logged and not rethrown, so Handle returns normally whether or
// not the removal worked.
try {
workspace.RemoveUser(node);
} catch (System.Exception ex) {
container.Resolve<IErrorLogger>().LogException(ex);
}
}
private readonly IWorkspace workspace;
private readonly IDiContainer container;
}
/// <summary>
/// Collects IDatabaseSource items either from a multi-selection context or from the clicked item,
/// then gives the list to a presenter.
/// </summary>
internal class ListCollectorHandler : IActionHandler {
public ListCollectorHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
DatabaseSourceSelection selection = context as DatabaseSourceSelection;
System.Collections.Generic.List<IDatabaseSource> sources;
// A non-empty selection wins over the clicked item, for example three selected sources give a list
// of three even when the item is something else; with an empty or absent selection, the item is
// used if it is an IDatabaseSource, otherwise nothing happens.
if (selection != null && selection.GetItems().Length != 0) {
sources = System.Linq.Enumerable.ToList<IDatabaseSource>(selection.GetItems());
} else if (item is IDatabaseSource) {
sources = new System.Collections.Generic.List<IDatabaseSource>(){(IDatabaseSource)item};
} else {
return;
}
container.Resolve<IDatabaseListPresenter>().Subject().Register(sources);
}
private readonly IDiContainer container;
}
internal class OpenTableHandler : IActionHandler {
public OpenTableHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Non-IDatabaseSource items are ignored.
if (item is IDatabaseSource) {
container.Resolve<IOpenTableAction>().Execute((IDatabaseSource)item);
return;
}
}
private readonly IDiContainer container;
}
/// <summary>
/// Same flow as ObjectEditWindowHandler, but for a table editor whose callback receives an
/// IDatabaseSource.
/// </summary>
internal class TableEditWindowHandler : IActionHandler {
public TableEditWindowHandler(IDiContainer diContainer, IHierarchyNode windowManager) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
if (windowManager == null) {
throw new System.ArgumentNullException("windowManager");
}
container = diContainer;
this.windowManager = windowManager;
}
public void Handle(IItem item, ActionContext context) {
TableEditWindowHandler.TableEditContext editContext = new TableEditWindowHandler.TableEditContext();
IMongoRepository database = NodeExtensions.GetDatabase(item);
editContext.Presenter = container.Resolve<ITableEditorPresenter>();
// The row-changed handler is attached before Render and before the window is shown, so changes
// made in the window reach OnRowChanged.
editContext.Presenter.Subject().Ready(new DatabaseSourceHandler(editContext.OnRowChanged));
editContext.Presenter.Subject().Render(database);
windowManager.SetParent(editContext.Presenter.Subject());
}
private readonly IDiContainer container;
private readonly IHierarchyNode windowManager;
private sealed class TableEditContext {
public ITableEditorPresenter Presenter;
public TableEditContext() {
}
/// <summary>
/// Applies the changed source to the subject of the presenter captured in Handle.
/// </summary>
internal void OnRowChanged(IDatabaseSource source) {
TableEditorHelper.ApplySaved(source, Presenter.Subject());
}
}
}
internal class CollectionAddHandler : IActionHandler {
public CollectionAddHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IServer server = NodeExtensions.GetServerNode(item);
// Reads server.Properties directly, so the item has to resolve to a server node.
container.Resolve<ICollectionAddPresenter>().Subject().Attach(server.Properties);
}
private readonly IDiContainer container;
}
/// <summary>
/// Shows one server window per server, reusing an open window instead of creating another.
/// </summary>
internal class WindowCacheHandler : IActionHandler {
public WindowCacheHandler(IDiContainer diContainer, IHierarchyNode windowManager) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
if (windowManager == null) {
throw new System.ArgumentNullException("windowManager");
}
container = diContainer;
this.windowManager = windowManager;
}
public void Handle(IItem item, ActionContext context) {
IServer server = NodeExtensions.GetServerNode(item);
ShowServerWindow(server);
}
private void ShowServerWindow(IServer server) {
// The Hashtable indexer returns null for a missing key, so null here means no window is cached for
// this server.
IThemedSurface window = (IThemedSurface)windowCache[server];
if (window != null) {
// An existing window is only given to the window manager again; no new presenter is resolved.
windowManager.SetParent(window);
return;
}
IServerWindowPresenter presenter = container.Resolve<IServerWindowPresenter>();
presenter.Subject().SetServer(server);
// The cache entry is added before the release handler is attached, so OnWindowReleased can always
// find the entry it is meant to remove.
windowCache.Add(server, presenter.Subject());
// When the window raises its executed event, OnWindowReleased drops the cache entry, so the next
// request for this server builds a new window.
presenter.Subject().AddExecuted(new ModelChangedHandler(OnWindowReleased));
presenter.Subject().RaiseCompleted();
windowManager.SetParent(presenter.Subject());
}
/// <summary>
/// Unhooks itself from the released window, then finds that window's server key in the cache and
/// removes the entry.
/// </summary>
private void OnWindowReleased(IStyledControl control) {
WindowCacheHandler.WindowMatchFilter filter = new WindowCacheHandler.WindowMatchFilter();
filter.Window = control;
// A delegate built from the same method and target compares equal to the one added in
// ShowServerWindow, which is what lets a new delegate stand for it here.
filter.Window.RemoveExecuted(new ModelChangedHandler(OnWindowReleased));
// Casts the Hashtable to DictionaryEntry, keeps entries whose value is this control, projects each
// to its IItem key and takes the first; key is null if no entry matches.
IItem key = System.Linq.Enumerable.FirstOrDefault<IItem>(System.Linq.Enumerable.Select<System.Collections.DictionaryEntry, IItem>(System.Linq.Enumerable.Where<System.Collections.DictionaryEntry>(System.Linq.Enumerable.Cast<System.Collections.DictionaryEntry>(windowCache), new System.Func<System.Collections.DictionaryEntry, bool>(filter.MatchesWindow)), WindowCacheHandler.WindowKeySelectors.KeySelectorCache ?? (WindowCacheHandler.WindowKeySelectors.KeySelectorCache = new System.Func<System.Collections.DictionaryEntry, IItem>(WindowCacheHandler.WindowKeySelectors.Instance.GetKey))));
windowCache.Remove(key);
}
private readonly IDiContainer container;
private readonly IHierarchyNode windowManager;
/// <summary>
/// Static, so the cache is shared by every WindowCacheHandler instance; keys are server items and
/// values are window subjects.
/// </summary>
private static readonly System.Collections.Hashtable windowCache = new System.Collections.Hashtable();
/// <summary>
/// Carries the released window into the Where predicate.
/// </summary>
private sealed class WindowMatchFilter {
public IStyledControl Window;
public WindowMatchFilter() {
}
internal bool MatchesWindow(System.Collections.DictionaryEntry entry) {
// Value is typed as object, so == compares references: only the same window instance matches.
return entry.Value == Window;
}
}
/// <summary>
/// Holds a single instance and a lazily stored key-selector delegate, so the selector is created
/// once and reused by later calls.
/// </summary>
[System.Serializable]
private sealed class WindowKeySelectors {
public static System.Func<System.Collections.DictionaryEntry, IItem> KeySelectorCache;
public static readonly WindowCacheHandler.WindowKeySelectors Instance = new WindowCacheHandler.WindowKeySelectors();
public WindowKeySelectors() {
}
internal IItem GetKey(System.Collections.DictionaryEntry entry) {
// Cache keys are inserted as IServer, so the cast to IItem relies on the server being an IItem.
return (IItem)entry.Key;
}
}
}
internal class SelectionHandler : IActionHandler {
public SelectionHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IServer server = NodeExtensions.GetServerNode(item);
container.Resolve<IServerSelectionPresenter>().Subject().Rebuild(server);
}
private readonly IDiContainer container;
}
internal class ColumnEditHandler : IActionHandler {
public ColumnEditHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Only IListNode items are passed to the column editor; other items are ignored.
if (item is IListNode) {
container.Resolve<IColumnEditorPresenter>().Subject().AddRange((IListNode)item);
}
}
private readonly IDiContainer container;
}
internal class RenameTableHandler : IActionHandler {
public RenameTableHandler(IRenameTableAction renameTableAction) {
if (renameTableAction == null) {
throw new System.ArgumentNullException("renameTableAction");
}
this.renameTableAction = renameTableAction;
}
public void Handle(IItem item, ActionContext context) {
// Only stores can be renamed; other items are ignored.
if (item is IMongoStore) {
IMongoStore store = (IMongoStore)item;
renameTableAction.Execute(store);
}
}
private readonly IRenameTableAction renameTableAction;
}
internal class ObjectOpenHandler : IActionHandler {
public ObjectOpenHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IMongoToolService action = container.Resolve<IMongoToolService>();
IMongoRepository database = NodeExtensions.GetDatabase(item);
// A database found above or at the item takes precedence; only when there is none does the handler
// open the owning server.
if (database != null) {
action.OpenDatabase(database);
return;
}
IServer server = NodeExtensions.GetServerNode(item);
action.OpenServer(server);
}
private readonly IDiContainer container;
}
internal class DetailsHandler : IActionHandler {
public DetailsHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IServer server = NodeExtensions.GetServerNode(item);
container.Resolve<IDetailsAction>().Execute(server);
}
private readonly IDiContainer container;
}
internal class ImportFileHandler : IActionHandler {
public ImportFileHandler(IImportFileAction importFileAction) {
if (importFileAction == null) {
throw new System.ArgumentNullException("importFileAction");
}
this.importFileAction = importFileAction;
}
/// <summary>
/// Imports into the item's database, passing along the store only when it is not already loaded.
/// </summary>
public void Handle(IItem item, ActionContext context) {
IMongoStore store = item as IMongoStore;
IMongoRepository database = NodeExtensions.GetDatabase(item);
if (database != null) {
// A loaded store is replaced by null, so the import targets the database without a specific store;
// an unloaded store is passed through.
if (store != null && store.IsLoaded) {
store = null;
}
// When no database is found, nothing is imported.
importFileAction.Execute(database, store);
return;
}
}
private readonly IImportFileAction importFileAction;
}
internal class CopyCollectionsHandler : IActionHandler {
public CopyCollectionsHandler(ICopyCollectionsAction copyCollectionsAction) {
if (copyCollectionsAction == null) {
throw new System.ArgumentNullException("copyCollectionsAction");
}
this.copyCollectionsAction = copyCollectionsAction;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
// The collection name is the item's title only for a store; for any other item an empty string is
// passed.
string collectionName = item is IMongoStore ? item.Title : string.Empty;
copyCollectionsAction.Execute(database, collectionName);
}
private readonly ICopyCollectionsAction copyCollectionsAction;
}
internal class ScriptGenerationHandler : IActionHandler {
public ScriptGenerationHandler(IDiContainer diContainer, IHierarchyNode windowManager) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
if (windowManager == null) {
throw new System.ArgumentNullException("windowManager");
}
container = diContainer;
this.windowManager = windowManager;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
IDatabasePresenter presenter = container.Resolve<IDatabasePresenter>();
// Opens the script window for the database and node name when there is a database, otherwise for
// the owning server; either way the window is then shown.
if (database != null) {
string nodeName = NodeExtensions.GetNodeName(item);
presenter.Subject().OpenForDatabase(database, nodeName);
} else {
IServer server = NodeExtensions.GetServerNode(item);
presenter.Subject().OpenForServer(server);
}
windowManager.SetParent(presenter.Subject());
}
private readonly IDiContainer container;
private readonly IHierarchyNode windowManager;
}
internal class ScriptActionHandler : IActionHandler {
public ScriptActionHandler(IDiContainer diContainer, IHierarchyNode windowManager) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
if (windowManager == null) {
throw new System.ArgumentNullException("windowManager");
}
container = diContainer;
this.windowManager = windowManager;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
// The list holds at most one name: the node name, and only when it is not empty.
System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
string nodeName = NodeExtensions.GetNodeName(item);
if (nodeName != string.Empty) {
names.Add(nodeName);
}
IServerPresenter presenter = container.Resolve<IServerPresenter>();
// The database can be null here; it is passed to Open without a check.
presenter.Subject().Open(database, names);
windowManager.SetParent(presenter.Subject());
}
private readonly IDiContainer container;
private readonly IHierarchyNode windowManager;
}
internal class EditUserHandler : IActionHandler {
public EditUserHandler(IEditUserAction editUserAction) {
if (editUserAction == null) {
throw new System.ArgumentNullException("editUserAction");
}
this.editUserAction = editUserAction;
}
public void Handle(IItem item, ActionContext context) {
if (item is IUserNode) {
IUserNode node = (IUserNode)item;
editUserAction.Execute(node);
return;
}
}
private readonly IEditUserAction editUserAction;
}
internal class PresenterRefreshHandler : IActionHandler {
/// <summary>
/// The presenter is given once at construction and reused for every call, each of which attaches it
/// to the item's database.
/// </summary>
public PresenterRefreshHandler(ISelectionPresenterBase presenter) {
if (presenter == null) {
throw new System.ArgumentNullException("presenter");
}
this.presenter = presenter;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
presenter.Subject().Attach(database);
}
private readonly ISelectionPresenterBase presenter;
}
internal class DuplicateTableHandler : IActionHandler {
public DuplicateTableHandler(IDuplicateTableAction duplicateTableAction) {
if (duplicateTableAction == null) {
throw new System.ArgumentNullException("duplicateTableAction");
}
this.duplicateTableAction = duplicateTableAction;
}
public void Handle(IItem item, ActionContext context) {
if (item is IMongoStore) {
IMongoStore store = (IMongoStore)item;
duplicateTableAction.Execute(store);
}
}
private readonly IDuplicateTableAction duplicateTableAction;
}
internal class NodeCollectorHandler : IActionHandler {
public NodeCollectorHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Same selection-or-item rule as ListCollectorHandler, for IDocumentStore items and a
// DatabaseNameFeature context.
DatabaseNameFeature selection = context as DatabaseNameFeature;
System.Collections.Generic.List<IDocumentStore> stores;
if (selection != null && selection.GetItems().Length != 0) {
stores = System.Linq.Enumerable.ToList<IDocumentStore>(selection.GetItems());
} else if (item is IDocumentStore) {
stores = new System.Collections.Generic.List<IDocumentStore>(){(IDocumentStore)item};
} else {
return;
}
container.Resolve<INodeListPresenter>().Subject().SetItems(stores);
}
private readonly IDiContainer container;
}
internal class CopyNameHandler : IActionHandler {
public CopyNameHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
ICopyNamePresenter presenter = container.Resolve<ICopyNamePresenter>();
// Only a store contributes its title as the collection name; other items give an empty string.
string collectionName = item is IMongoStore ? item.Title : string.Empty;
presenter.Subject().Load(database, collectionName);
}
private readonly IDiContainer container;
}
/// <summary>
/// Connects a tree item in the background behind a progress host, first asking for credentials when
/// the server's settings need them.
/// </summary>
internal class ConnectDialogHandler : IActionHandler {
public ConnectDialogHandler(IWorkspace workareaModel, IContextProvider progressModelFactory, IDiContainer diContainer) {
if (workareaModel == null) {
throw new System.ArgumentNullException("workareaModel");
}
if (progressModelFactory == null) {
throw new System.ArgumentNullException("progressModelFactory");
}
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
workspace = workareaModel;
contextProvider = progressModelFactory;
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// The credential check runs only for an IServer that is not yet connected; other items and
// connected servers go straight to loading.
if (item is IServer) {
IServer server = (IServer)item;
if (!server.IsConnected) {
ConnectionSettings settings = server.Properties.Settings;
// Only Direct and ReplicaSet cluster types take part in the SSL-options test below.
bool supportsTunnel = settings.ClusterType == ConnectionKind.Direct || settings.ClusterType == ConnectionKind.ReplicaSet;
// && binds tighter than ||, so credentials are asked for either when authentication is required
// with an empty password, or when the connection is Direct or ReplicaSet with SSL whose options
// have no header and an empty terminator.
if (settings.RequiresAuthentication && settings.Password == string.Empty || supportsTunnel && settings.Host.UseSsl && !settings.Host.Options.HasHeader() && settings.Host.Options.Terminator() == string.Empty) {
// When validation returns false the connection is abandoned before any host is shown.
if (!container.Resolve<ICredentialsPresenter>().Subject().Validate(server)) {
return;
}
}
}
}
// Stored in fields because Connect, OnProgress and OnConnected run later and read them.
connectingItem = item;
// The cast throws InvalidCastException for an item that is not an IPaintHandler.
paintHandler = (IPaintHandler)item;
host = contextProvider.GetContext();
host.SetEnabled(true);
host.SetVisible(true);
// OnConnected is hooked to the host before the job starts, so the completion signal cannot be
// missed.
host.AddResized(new SimpleCallback(OnConnected));
// The loader is created before the job is subscribed, because Connect uses router from the field.
router = paintHandler.CreateLoader();
host.Subscribe(new JobWork(Connect));
}
/// <summary>
/// Forwards loader progress to the writer of the running job; writer is set only while Connect
/// runs.
/// </summary>
private void OnProgress(string message, bool isError) {
writer.Write(message, isError);
}
/// <summary>
/// Unhooks itself first so it runs once per connection, then loads the children, selects the item,
/// and applies Reload before Expand.
/// </summary>
private void OnConnected() {
host.RemoveResized(new SimpleCallback(OnConnected));
paintHandler.LoadChildren(router);
connectingItem.IsSelected = true;
workspace.ApplyChanges(new ItemSetting[]{new ItemSetting(connectingItem, ItemMode.Reload), new ItemSetting(connectingItem, ItemMode.Expand)});
}
private void Connect(IWriterHandle progressWriter) {
// The progress handler is registered before the first step so that loader messages reach
// OnProgress.
router.AddProgressHandler(new LoadProgressHandler(OnProgress));
writer = progressWriter;
try {
System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
progressWriter.Write(string.Format("Establishing connection to '{0}'...", connectingItem.Title), false);
router.Connect();
// When the writer reports open after a step, the remaining steps and the delay are skipped.
if (progressWriter.IsOpen()) {
return;
}
progressWriter.Write("Retrieving metadata...", false);
router.Refresh();
if (progressWriter.IsOpen()) {
return;
}
stopwatch.Stop();
// Pads the job to at least 550 ms, for example 200 ms elapsed gives a 350 ms sleep; 550 ms or more
// gives no sleep.
if (stopwatch.ElapsedMilliseconds < 550L) {
System.Threading.Thread.Sleep(550 - (int)stopwatch.ElapsedMilliseconds);
}
} finally {
// When the writer is open at the end, OnConnected is unhooked so that children are not loaded.
if (progressWriter.IsOpen()) {
host.RemoveResized(new SimpleCallback(OnConnected));
}
// Runs on success, early return or exception: the writer is cleared and the progress handler
// removed, so later progress is not sent to a finished job.
writer = null;
router.RemoveProgressHandler(new LoadProgressHandler(OnProgress));
}
}
private readonly IWorkspace workspace;
private readonly IContextProvider contextProvider;
private readonly IDiContainer container;
/// <summary>
/// These fields hold the single connection in progress, shared between Handle, the background job
/// and the callback.
/// </summary>
private IMessageRouter router;
private IPaintHandler paintHandler;
private IItem connectingItem;
private IWindowHost host;
private IWriterHandle writer;
}
internal class ShellOpenHandler : IActionHandler {
public ShellOpenHandler(IShellService shellAction) {
if (shellAction == null) {
throw new System.ArgumentNullException("shellAction");
}
this.shellAction = shellAction;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
// A database opens with false and an empty script; otherwise the owning server opens with false.
if (database != null) {
shellAction.OpenDatabase(database, false, "");
return;
}
IServer server = NodeExtensions.GetServerNode(item);
shellAction.OpenServer(server, false);
}
private readonly IShellService shellAction;
}
internal class EditorOpenHandler : IActionHandler {
public EditorOpenHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Non-IUserNode items are ignored.
if (item is IUserNode) {
container.Resolve<IEditUserAction>().Execute((IUserNode)item);
}
}
private readonly IDiContainer container;
}
internal class ExportWizardHandler : IActionHandler {
public ExportWizardHandler(IEventBus exportDataWizard) {
if (exportDataWizard == null) {
throw new System.ArgumentNullException("exportDataWizard");
}
this.exportDataWizard = exportDataWizard;
}
public void Handle(IItem item, ActionContext context) {
// IMongoStore is tested first, so an item implementing both interfaces is registered only as a
// database.
if (item is IMongoStore) {
exportDataWizard.RegisterDatabase((IMongoStore)item);
return;
}
if (item is IDocumentStore) {
exportDataWizard.RegisterCollection((IDocumentStore)item);
}
}
private readonly IEventBus exportDataWizard;
}
/// <summary>
/// Reloads a database or server node in a background job, then applies the resulting child changes
/// to the workspace.
/// </summary>
internal class RefreshObjectHandler : IActionHandler {
public RefreshObjectHandler(IWorkspace workareaModel, IContextProvider progressModelFactory) {
if (workareaModel == null) {
throw new System.ArgumentNullException("workareaModel");
}
if (progressModelFactory == null) {
throw new System.ArgumentNullException("progressModelFactory");
}
workspace = workareaModel;
contextProvider = progressModelFactory;
}
public void Handle(IItem item, ActionContext context) {
// The context carries the name and type for the progress message, and the owner so the job can
// reach notifier.
RefreshObjectHandler.RefreshContext refreshContext = new RefreshObjectHandler.RefreshContext();
refreshContext.owner = this;
IMongoRepository database = NodeExtensions.GetDatabase(item);
// A database takes precedence over the server; when neither is found, Handle returns before any
// host is shown.
if (database != null) {
// Kept in a field because OnRefreshed queries it after the job completes.
source = database;
refreshContext.ObjectName = database.Title;
refreshContext.ObjectType = database.ItemType;
} else {
IServer server = NodeExtensions.GetServerNode(item);
if (server == null) {
return;
}
source = server;
refreshContext.ObjectName = server.Title;
refreshContext.ObjectType = server.ItemType;
}
host = contextProvider.GetContext();
host.SetEnabled(true);
host.SetVisible(true);
host.AddResized(new SimpleCallback(OnRefreshed));
// The notifier is created before the job starts, because RunRefresh calls LoadAll on it.
notifier = source.CreateQuery();
host.Subscribe(new JobWork(refreshContext.RunRefresh));
}
private void OnRefreshed() {
// Unhooks itself so the changes are applied once per refresh.
host.RemoveResized(new SimpleCallback(OnRefreshed));
// Changes are applied only when the host is not read-only; otherwise the loaded results are not
// used.
if (!host.IsReadOnly()) {
System.Collections.Generic.IEnumerable<ItemSetting> changes = source.QueryChildren(notifier);
workspace.ApplyChanges(changes);
}
}
private readonly IWorkspace workspace;
private readonly IContextProvider contextProvider;
private IEventNotifier notifier;
private IPaintSource source;
private IWindowHost host;
private sealed class RefreshContext {
public string ObjectName;
public string ObjectType;
public RefreshObjectHandler owner;
public RefreshContext() {
}
/// <summary>
/// Writes a message such as "Refreshing 'sales' Database..." for title sales and type Database,
/// then loads everything through the owner's notifier.
/// </summary>
internal void RunRefresh(IWriterHandle writer) {
writer.Write(string.Format("Refreshing '{0}' {1}...", ObjectName, ObjectType), false);
owner.notifier.LoadAll();
}
}
}
internal class MapReduceEditHandler : IActionHandler {
public MapReduceEditHandler(IMapReduceEditorAction mapReduceEditorAction) {
if (mapReduceEditorAction == null) {
throw new System.ArgumentNullException("mapReduceEditorAction");
}
this.mapReduceEditorAction = mapReduceEditorAction;
}
public void Handle(IItem item, ActionContext context) {
// Database and node name can be null or empty; both go to the action without a check.
IMongoRepository database = NodeExtensions.GetDatabase(item);
string nodeName = NodeExtensions.GetNodeName(item);
mapReduceEditorAction.Execute(database, nodeName);
}
private readonly IMapReduceEditorAction mapReduceEditorAction;
}
internal class ViewOpenHandler : IActionHandler {
public ViewOpenHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Only ISession2 items open a view; others are ignored.
if (item is ISession2) {
ISession2 session = (ISession2)item;
container.Resolve<IViewOpenAction>().Execute(session);
return;
}
}
private readonly IDiContainer container;
}
internal class TableCollectorHandler : IActionHandler {
public TableCollectorHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// Same selection-or-item rule as ListCollectorHandler, for IMongoStore items and a StoreSelection
// context.
StoreSelection selection = context as StoreSelection;
System.Collections.Generic.List<IMongoStore> stores;
if (selection != null && selection.GetItems().Length != 0) {
stores = System.Linq.Enumerable.ToList<IMongoStore>(selection.GetItems());
} else if (item is IMongoStore) {
stores = new System.Collections.Generic.List<IMongoStore>(){(IMongoStore)item};
} else {
return;
}
container.Resolve<IStoreListPresenter>().Subject().Load(stores);
}
private readonly IDiContainer container;
}
internal class IndexCollectorHandler : IActionHandler {
public IndexCollectorHandler(IDiContainer diContainer) {
// The field is assigned before the null check, but a null argument still throws before the object
// can be used.
container = diContainer;
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
}
public void Handle(IItem item, ActionContext context) {
DocumentNodeSelection selection = context as DocumentNodeSelection;
System.Collections.Generic.List<IUserNode> nodes;
// An empty selection falls back to the clicked item when it is an IUserNode. Otherwise the
// handler does nothing.
if (selection != null && selection.GetItems().Length != 0) {
nodes = System.Linq.Enumerable.ToList<IUserNode>(selection.GetItems());
} else if (item is IUserNode) {
nodes = new System.Collections.Generic.List<IUserNode>(){(IUserNode)item};
} else {
return;
}
container.Resolve<IIndexListPresenter>().Subject().Load(nodes);
}
private readonly IDiContainer container;
}
internal class FunctionDropHandler : IActionHandler {
public FunctionDropHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
// The database is passed to the drop action even when it is null.
IMongoRepository database = NodeExtensions.GetDatabase(item);
container.Resolve<IFunctionDropAction>().Execute(database);
}
private readonly IDiContainer container;
}
internal class SequenceDropHandler : IActionHandler {
public SequenceDropHandler(IDiContainer diContainer) {
if (diContainer == null) {
throw new System.ArgumentNullException("diContainer");
}
container = diContainer;
}
public void Handle(IItem item, ActionContext context) {
IMongoRepository database = NodeExtensions.GetDatabase(item);
// The database becomes the owner model of the sequence drop presenter's subject.
container.Resolve<ISequenceDropPresenter>().Subject().SetOwnerModel(database);
}
private readonly IDiContainer container;
}
