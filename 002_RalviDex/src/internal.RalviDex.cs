/// <summary>
/// Connects an options editor to its view and keeps a set of menu nodes, license text, persisted
/// settings, sort-direction names and a background document loader. The binding pairs each editor
/// part with one view control at construction, pushes four editor flags to the view, and
/// deactivates the editor parts before a resync. AppConfiguration saves and loads nested settings
/// objects, choosing keys and sections by stored version. DocumentLoadPage fetches documents from
/// an export source on a worker task, then updates its two editor states and raises started,
/// finished and failed callbacks back on the caller's synchronization context.
/// </summary>
internal sealed class OptionsBinding2 : BindingBase<IEditorBase, IOptionsView>, IBinding, IHandlePair<IEditorBase, IOptionsView> {
  public OptionsBinding2(IEditorBase editor, IOptionsView view) : base(editor, view)
  {
    // Each call pairs one editor part with the view control in the same position, so adding an
    // editor field means adding a matching call here and a Deactivate call in OnBeforeResync.
    BindingExtensions3.BindEditor(GetFirst().GetNameText(), GetSecond().GetFirstToggle());
    BindingExtensions3.BindEditor(GetFirst().GetTitleLabel(), GetSecond().GetFirstCheckButton());
    BindingExtensions3.BindEditor(GetFirst().GetPathText(), GetSecond().GetSecondToggle());
    BindingExtensions3.BindEditor(GetFirst().GetMaxDocumentsText(), GetSecond().GetThirdToggle());
    BindingExtensions3.BindEditor(GetFirst().GetHostLabel(), GetSecond().GetSecondCheckButton());
    BindingExtensions3.BindEditor(GetFirst().GetPortLabel(), GetSecond().GetThirdCheckButton());
    BindingExtensions3.BindEditor(GetFirst().GetUserText(), GetSecond().GetFirstRadio());
    BindingExtensions3.BindEditor(GetFirst().GetIndexDefaultsText(), GetSecond().GetSecondRadio());
    BindingExtensions3.BindEditor(GetFirst().GetFirstOption(), GetSecond().GetFirstList());
    BindingExtensions3.BindEditor(GetFirst().GetSecondOption(), GetSecond().GetSecondList());
    BindingExtensions3.BindEditor(GetFirst().GetFirstValue(), GetSecond().GetFirstText());
    BindingExtensions3.BindEditor(GetFirst().GetSecondValue(), GetSecond().GetSecondText());
    BindingExtensions3.BindEditor(GetFirst().GetThirdOption(), GetSecond().GetThirdList());
    BindingExtensions3.BindEditor(GetFirst().GetDetailsText(), GetSecond().GetGroup());
    // The selected item and the selection use other helpers than the plain field pairs above.
    BindingExtensions22.BindOptions(GetFirst().GetSelectedItem(), GetSecond().GetTable());
    StateComparer.CompareStates(GetFirst().GetSelection(), GetSecond().GetProgress());
  }

  protected override void PushToView() {
    // The four flags go to the view in one call, in the order enabled, visible, read-only, dirty;
    // SetOptions takes them positionally.
    GetSecond().SetOptions(GetFirst().IsEnabled(), GetFirst().IsVisible(), GetFirst().IsReadOnly(), GetFirst().IsDirty());
  }

  protected override void OnBeforeResync() {
    // The base step runs first, then every editor part bound in the constructor except the
    // selection is deactivated.
    base.OnBeforeResync();
    GetFirst().GetNameText().Deactivate();
    GetFirst().GetTitleLabel().Deactivate();
    GetFirst().GetPathText().Deactivate();
    GetFirst().GetMaxDocumentsText().Deactivate();
    GetFirst().GetHostLabel().Deactivate();
    GetFirst().GetPortLabel().Deactivate();
    GetFirst().GetUserText().Deactivate();
    GetFirst().GetIndexDefaultsText().Deactivate();
    GetFirst().GetFirstOption().Deactivate();
    GetFirst().GetSecondOption().Deactivate();
    GetFirst().GetFirstValue().Deactivate();
    GetFirst().GetSecondValue().Deactivate();
    GetFirst().GetThirdOption().Deactivate();
    GetFirst().GetDetailsText().Deactivate();
    GetFirst().GetSelectedItem().Deactivate();
  }
}

/// <summary>
/// Menu node offered for any node, with a fixed image and title; unlike HistoryPanel it reports
/// that it can expand.
/// </summary>
internal sealed class GridPanel : MenuNode {
  public GridPanel() : base(StringLookup.GetString(-1399672770)) {
  }

  public override bool IsAvailableFor(INodeBase node) {
    // No check on the node: this entry is offered in every context.
    return true;
  }

  public override System.Drawing.Image
  GetImage()
  {
    return ImageResources4.LoadBitmap12();
  }


  public override bool CanExpand() {
    return true;
  }

  public override string Title() {
    return StringLookup.GetString(-1399657552);
  }
}

/// <summary>
/// Menu node with a fixed image and title, offered for every node; it keeps the base CanExpand
/// behavior.
/// </summary>
internal sealed class HistoryPanel : MenuNode {
  public HistoryPanel() : base(StringLookup.GetString(-1399655124)) {
  }

  public override bool IsAvailableFor(INodeBase node) {
    return true;
  }

  public override System.Drawing.Image
  GetImage()
  {
    return ImageResources4.LoadBitmap14();
  }


  public override string Title() {
    return StringLookup.GetString(-1399655118);
  }
}

/// <summary>
/// Menu node whose title shows the filter text it was built with.
/// </summary>
internal sealed class FilterNode : MenuNode {
  private readonly string filterText;

  public FilterNode(string filter) : base(StringLookup.GetString(-1399654947)) {
    // Stored once; Title reads it on each call.
    filterText = filter;
  }

  public override System.Drawing.Image
  GetImage()
  {
    return ImageResources4.LoadBitmap02();
  }


  public override string Title() {
    // An empty filter takes the fallback title. A null filter does not equal string.Empty, so it
    // goes through the format branch with a null argument.
    if (!(filterText == string.Empty)) {
      return string.Format(StringLookup.GetString(-1399654941), filterText);
    }

    return StringLookup.GetString(-1399654917);
  }
}

/// <summary>
/// Supplies alias, path, host and license text for a page, from settings, a usage limit and page
/// info that the constructor requires to be non-null.
/// </summary>
internal sealed class LicenseStatusPage : StatefulBase, IAliasProvider, IPageActions {
  private readonly ISettingsProvider settings;
  private readonly UsageLimit usageLimit;
  private readonly IPageInfo pageInfo;

  public LicenseStatusPage(ISettingsProvider settingsProvider, UsageLimit limit, IPageInfo info) {
    if (settingsProvider == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399678553));
    }

    if (limit == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399678550));
    }

    if (info == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399678531));
    }

    settings = settingsProvider;
    usageLimit = limit;
    pageInfo = info;
  }

  public override void ApplyChanges() {
    // Applying changes only finishes the load; the page has nothing of its own to write back.
    CompleteLoad();
  }

  protected override bool CanRefresh() {
    return true;
  }

  public string GetAlias() {
    return pageInfo.GetName();
  }

  public string GetLabel() {
    // The label is the temp path from settings, not a display name.
    return settings.GetTempPath();
  }

  public string GetTarget() {
    return settings.GetPath();
  }

  public string GetSourceName() {
    return pageInfo.GetStatusSuffix();
  }

  public string GetSchema() {
    return settings.GetHostName();
  }

  public string GetOwner() {
    // While settings report enabled, the three license texts (owner, notes, scope) are all empty,
    // and the usage limit is not queried.
    if (settings.IsEnabled()) {
      return string.Empty;
    }

    if (!usageLimit.IsLicensed()) {
      return StringLookup.GetString(-1399678528);
    }

    return StringLookup.GetString(-1399678504);
  }

  public string GetNotes() {
    if (settings.IsEnabled()) {
      return string.Empty;
    }

    if (!usageLimit.IsLicensed()) {
      // Unlicensed use shows the remaining count followed by a fixed suffix; with 5 uses left the
      // text begins with "5".
      return $"{usageLimit.GetRemainingUses()}{StringLookup.GetString(-1399678475)}";
    }

    // Licensed use shows the licensee from the license object.
    return usageLimit.GetLicense().GetLicensee();
  }

  public string GetScope() {
    if (settings.IsEnabled()) {
      return string.Empty;
    }

    if (!usageLimit.IsLicensed()) {
      // Unlicensed comes before the expiry test, so the expiry date is read only when a license is
      // present.
      return StringLookup.GetString(-1399678720);
    }

    if (usageLimit.IsExpired()) {
      // ToShortDateString formats with the current culture, so the shown date changes with the
      // user's locale.
      return StringLookup.GetString(-1399678635) + usageLimit.GetLicense().GetExpiryDate().ToShortDateString();
    }

    return StringLookup.GetString(-1399678594) + usageLimit.GetLicense().GetExpiryDate().ToShortDateString() +
           StringLookup.GetString(-1399670158);
  }
}

/// <summary>
/// Keeps a list of tag items and persists it under one key after the base state.
/// </summary>
internal sealed class Tag : StatefulBase2 {
  private readonly System.Collections.Generic.List<TagItem> items;

  public Tag() {
    items = new System.Collections.Generic.List<TagItem>();
  }

  public override void SaveTo(ISettingsWriter writer) {
    base.SaveTo(writer);
    // Items are written after the base state; LoadFrom reads them in the same order.
    writer.WriteList<TagItem>(StringLookup.GetString(-1399711636), items);
  }

  public override void LoadFrom(ISettingsStore reader, int version) {
    base.LoadFrom(reader, version);
    // Reads into the existing list instance, so references returned by GetItems stay valid.
    reader.ReadObjectList<TagItem>(items, StringLookup.GetString(-1399711636));
  }

  public System.Collections.Generic.List<TagItem> GetItems() {
    return items;
  }
}

/// <summary>
/// Application settings root: owns every nested options object and list, saves each under its own
/// key, and on load skips sections that older stored versions lack.
/// </summary>
[Priority(14)]
internal sealed class AppConfiguration : TrialStateBase {
  private readonly ShellOptions appSettings;
  private readonly ExportOptions exportOptions;
  private readonly SearchSettings searchSettings;
  private readonly BatchOptions batchOptions;
  private readonly InitialFolderOptions appDataSettings;
  private readonly ProfileSettings2 profileSettings;
  private readonly System.Collections.Generic.List<ConnectionSettings22> connections;

  private readonly System.Collections.Generic.List<string> recentItems;

  private readonly System.Collections.Generic.List<ConnectionOptions2> connectionOptions;

  private readonly TagCollection tags;

  private readonly MessageRouter router;

  private readonly PollOptions pollOptions;

  /// <summary>
  /// The base gets a new ToggleOptions; GetToggleOptions casts Host() back to that type.
  /// </summary>
  public AppConfiguration() : base(new ToggleOptions(), new DefaultBase()) {
    connections = new System.Collections.Generic.List<ConnectionSettings22>();
    appSettings = new ShellOptions();
    exportOptions = new ExportOptions();
    searchSettings = new SearchSettings();
    appDataSettings = new InitialFolderOptions();
    profileSettings = new ProfileSettings2();
    recentItems = new System.Collections.Generic.List<string>();
    connectionOptions = new System.Collections.Generic.List<ConnectionOptions2>();
    tags = new TagCollection();
    router = new MessageRouter();
    pollOptions = new PollOptions();
    batchOptions = new BatchOptions();
  }

  public override void Reset() {
    // The base reset runs first, then the shell options load their default paths.
    base.Reset();
    GetAppSettings().LoadDefaultPaths();
  }

  public void AddRecentHost(string item) {
    // Empty strings and entries already in the list are ignored; new hosts are inserted at index
    // 0, so the newest host comes first. Adding "a" then "b" gives ["b", "a"].
    if ((item != string.Empty) && (recentItems.IndexOf(item) == -1)) {
      recentItems.Insert(0, item);
    }
  }

  public System.Collections.Generic.ICollection<ConnectionSettings22> GetConnections() {
    return connections;
  }

  public ShellOptions GetAppSettings() {
    return appSettings;
  }

  public ExportOptions GetExportOptions() {
    return exportOptions;
  }

  public SearchSettings GetSearchSettings() {
    return searchSettings;
  }

  public BatchOptions GetBatchOptions() {
    return batchOptions;
  }

  public InitialFolderOptions GetAppDataSettings() {
    return appDataSettings;
  }

  public ProfileSettings2 GetProfileSettings() {
    return profileSettings;
  }

  public ToggleOptions GetToggleOptions() {
    // The cast expects Host() to return the ToggleOptions handed to the base constructor.
    return (ToggleOptions)Host();
  }

  public System.Collections.Generic.IList<string> GetRecentHosts() {
    return recentItems;
  }

  /// <summary>
  /// Replaces the contents instead of the list instance, so references handed out by GetRecentHosts
  /// stay valid.
  /// </summary>
  public void SetRecentHosts(System.Collections.Generic.IList<string> items) {
    recentItems.Clear();
    recentItems.AddRange(items);
  }

  public System.Collections.Generic.List<ConnectionOptions2> GetConnectionOptions() {
    return connectionOptions;
  }

  public TagCollection GetTags() {
    return tags;
  }

  public MessageRouter GetRouter() {
    return router;
  }

  public PollOptions GetPollOptions() {
    return pollOptions;
  }

  public override void SaveTo(ISettingsWriter writer) {
    base.SaveTo(writer);
    // The connection list is written under two keys, one per branch of LoadFrom's version test, so
    // either branch finds data.
    writer.WriteList<ConnectionSettings22>(
        StringLookup.GetString(-1399709322), connections);
    writer.WriteList<ConnectionSettings22>(
        StringLookup.GetString(-1399711008), connections);
    writer.SetParameter(StringLookup.GetString(-1399710991), GetSearchSettings());
    writer.SetParameter(StringLookup.GetString(-1399711222), GetAppDataSettings());
    writer.SetParameter(StringLookup.GetString(-1399711193), GetAppSettings());
    writer.SetParameter(StringLookup.GetString(-1399711182), GetExportOptions());
    writer.SetParameter(StringLookup.GetString(-1399711159), GetProfileSettings());
    // Recent hosts are saved as a plain string list; the other settings objects are saved as
    // nested parameters.
    writer.SetStringList(StringLookup.GetString(-1399711121), recentItems);
    writer.WriteList<ConnectionOptions2>(
        StringLookup.GetString(-1399711111), connectionOptions);
    writer.SetParameter(StringLookup.GetString(-1399710827), GetTags());
    writer.SetParameter(StringLookup.GetString(-1399710805), GetRouter());
    writer.SetParameter(StringLookup.GetString(-1399710782), GetPollOptions());
    writer.SetParameter(StringLookup.GetString(-1399710746), GetBatchOptions());
  }

  public override void LoadFrom(ISettingsStore reader, int version) {
    // The base state loads first; the sections below follow the order SaveTo writes them.
    base.LoadFrom(reader, version);

    // Stored versions below 14 read connections from the first key; 14 and later read from the
    // second.
    if (version < 14) {
      reader.ReadObjectList<ConnectionSettings22>(connections,
          StringLookup.GetString(-1399709322));
    } else {
      reader.ReadObjectList<ConnectionSettings22>(connections,
          StringLookup.GetString(-1399711008));
    }

    reader.ReadNested(GetSearchSettings(), StringLookup.GetString(-1399710991), false);

    // The app-data section is read only for version 2 or later; for older data it keeps its
    // constructed values.
    if (version >= 2) {
      reader.ReadNested(GetAppDataSettings(), StringLookup.GetString(-1399711222), false);
    }

    reader.ReadNested(GetAppSettings(), StringLookup.GetString(-1399711193), false);
    reader.ReadNested(GetExportOptions(), StringLookup.GetString(-1399711182), false);
    reader.ReadNested(GetProfileSettings(), StringLookup.GetString(-1399711159), false);
    reader.ReadStringList(recentItems, StringLookup.GetString(-1399711121));

    // An empty recent-host list after loading gets one default entry, so the list is never left
    // empty here.
    if (recentItems.Count == 0) {
      recentItems.Add(StringLookup.GetString(-1399679682));
    }

    reader.ReadObjectList<ConnectionOptions2>(connectionOptions,
        StringLookup.GetString(-1399711111));
    reader.ReadNested(GetTags(), StringLookup.GetString(-1399710827), false);
    reader.ReadNested(GetRouter(), StringLookup.GetString(-1399710805), false);

    // Poll options need version 11 or later, batch options version 13 or later.
    if (version >= 11) {
      reader.ReadNested(GetPollOptions(), StringLookup.GetString(-1399710782), false);
    }

    if (version >= 13) {
      reader.ReadNested(GetBatchOptions(), StringLookup.GetString(-1399710746), false);
    }

    // && binds tighter than ||, so this reads as (expired and a UI culture is set) or version 11
    // or lower. For version 11 or lower the culture is read without the null test.
    if (IsExpired() && System.Globalization.CultureInfo.CurrentUICulture != null
        || (version <= 11)) {
      string language =
          System.Globalization.CultureInfo.CurrentUICulture.
          ThreeLetterISOLanguageName;

      // The localized flag is true only when the UI language's three-letter ISO code equals one of
      // four lookup strings.
      Records().SetLocalized((language == StringLookup.GetString(-1399710721)) ||
                (language == StringLookup.GetString(-1399710975)) ||
                (language == StringLookup.GetString(-1399710965)) ||
                (language == StringLookup.GetString(-1399710947)));
    }
  }

  /// <summary>
  /// Passes the same old/new pair to each nested settings object, then swaps the password on every
  /// connection option whose password equals oldValue.
  /// </summary>
  public override void Apply(string oldValue,
                             string newValue) {
    GetAppSettings().RegisterProvider(oldValue, newValue);
    GetExportOptions().SetOption(oldValue, newValue);
    GetSearchSettings().AddToStore(oldValue, newValue);
    GetProfileSettings().AddEntry(oldValue, newValue);
    GetTags().RenameTag(oldValue, newValue);
    GetRouter().Post(oldValue, newValue);
    GetBatchOptions().Assign(oldValue, newValue);

    // Matching is exact string equality; options with any other password keep it.
    foreach (ConnectionOptions2 options in connectionOptions) {
      if (options.GetPassword() == oldValue) {
        options.SetPassword(newValue);
      }
    }
  }
}

/// <summary>
/// Converts SortDirection2 values to names and back using one set of lookup strings.
/// </summary>
internal static class SortDirectionNames {
  /// <summary>
  /// Set once when the type initializes, by running ToName on Ascending.
  /// </summary>
  private static readonly string defaultName = ToName(SortDirection2.Ascending);

  internal static string ToName(SortDirection2 direction) {
    string name;

    switch (direction) {
      case SortDirection2.Ascending:
        name = StringLookup.GetString(-1399451601);
        break;
      case SortDirection2.Descending:
        name = StringLookup.GetString(-1399451587);
        break;
      case SortDirection2.None:
        name = StringLookup.GetString(-1399451581);
        break;
      default:
        // Any value outside the three named members throws instead of returning a name.
        throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399451536));
    }

    return name;
  }

  internal static SortDirection2 Parse(string text) {
    // Input is lowered with the invariant culture before comparison; null input throws here, and
    // text matching no name throws ArgumentOutOfRangeException below.
    string lowered = text.ToLowerInvariant();
    SortDirection2 direction;

    if (lowered == StringLookup.GetString(-1399451601)) {
      direction = SortDirection2.Ascending;
    } else if (lowered == StringLookup.GetString(-1399451587)) {
      direction = SortDirection2.Descending;
    } else if (lowered == StringLookup.GetString(-1399451581)) {
      direction = SortDirection2.None;
    } else {
      throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399451525));
    }

    return direction;
  }

  /// <summary>
  /// Yields the three names lazily, in the same order as the switch in ToName.
  /// </summary>
  internal static System.Collections.Generic.IEnumerable<string> GetNames() {
    yield return ToName(SortDirection2.Ascending);
    yield return ToName(SortDirection2.Descending);
    yield return ToName(SortDirection2.None);
  }

  internal static string GetDefaultName() {
    return defaultName;
  }
}

/// <summary>
/// Pairs a changed node with its change kind; the private setters keep both fixed after
/// construction.
/// </summary>
internal sealed class Change {
  private INodeBase node;
  private ChangeKind2 kind;

  public Change(INodeBase changedNode, ChangeKind2 changeKind) {
    if (changedNode == null) {
      // Only the node is checked; any kind value is accepted.
      throw new System.ArgumentNullException(StringLookup.GetString(-1399709341));
    }

    SetNode(changedNode);
    SetKind(changeKind);
  }

  public INodeBase GetNode() {
    return node;
  }

  private void SetNode(INodeBase value) {
    node = value;
  }

  public ChangeKind2 GetKind() {
    return kind;
  }

  private void SetKind(ChangeKind2 value) {
    kind = value;
  }
}

/// <summary>
/// Loads documents from an export source in the background and exposes a reload state and an open
/// state whose locks follow the load's progress.
/// </summary>
internal sealed class DocumentLoadPage : CommandBase2, IPageFieldSet, IDataNode {
  private readonly IEditorState reloadState;
  private readonly IEditorState openState;
  private string errorText;
  private StartingHandler loadStarted;
  private StartingHandler loadFinished;
  private StartingHandler loadFailed;
  private readonly IStorageService storage;
  private readonly Dispatcher dispatcher;
  private IUserStore userStore;
  private ExportSourceBase source;
  private bool isLoading;
  private System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument>
      documents;

  public DocumentLoadPage(IStorageService storageService, Dispatcher documentDispatcher) {
    if (storageService == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399420963));
    }

    if (documentDispatcher == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399420960));
    }

    storage = storageService;
    dispatcher = documentDispatcher;
    // The reload state runs StartLoad and the open state runs OpenDocuments when they fire.
    reloadState = new StateNotifier(new PageEndHandler(StartLoad));
    openState = new StateNotifier(new PageEndHandler(OpenDocuments));
    SetErrorText(string.Empty);
    documents = null;
  }

  public void
  SetFields(IUserStore store,
            ExportSourceBase exportSource)
  {
    // SetFields must run before Reset, which reads the source and subscribes the change handler.
    if (store == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399420949));
    }

    if (exportSource == null) {
      throw new System.ArgumentNullException(StringLookup.GetString(-1399420930));
    }

    userStore = store;
    source = exportSource;
    Reset();
  }

  public override void Reset() {
    // Subscribes to storage changes; Execute removes a delegate for the same method and target,
    // which unsubscribes it.
    storage.AddChangedHandler(new EntryCallback(OnEntryChanged));
    SetText(source.GetSourceName());
    UpdateStates();
    // Each reset starts a fresh load after states are updated.
    StartLoad();
    base.Reset();
  }

  protected override bool CanExecute() {
    return true;
  }

  protected override void Execute() {
    storage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
  }

  protected override string GetTitle2() {
    return ElementHelpers.BuildDescription(GetStyle());
  }

  /// <summary>
  /// Clears the previous result and error before the task starts, so the states and listeners see a
  /// clean loading state.
  /// </summary>
  private void StartLoad() {
    isLoading = true;
    SetErrorText(string.Empty);
    documents = null;
    UpdateStates();
    loadStarted?.Invoke();

    // LoadDocuments runs on the thread pool; the continuation is scheduled on the current
    // synchronization context. FromCurrentSynchronizationContext throws if the calling thread has
    // none.
    System.Threading.Tasks.Task loadTask = new System.Threading.Tasks.Task(new System.Action(LoadDocuments));
    loadTask.ContinueWith(new System.Action<System.Threading.Tasks.Task>(OnLoadCompleted),
                          System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
    loadTask.Start();
  }

  private void OpenDocuments() {
    // Nothing is dispatched while documents is null, that is, during a load or after a failure.
    if (GetDocuments() != null) {
      dispatcher.SetServerName(source.GetDescription());
      DocumentBatchReader reader = new DocumentBatchReader(documents);
      dispatcher.Dispatch(reader);
    }
  }

  private void UpdateStates() {
    // The reload state's flag is true only when no load is running; the open state's flag also
    // needs loaded documents and an empty error text.
    GetFirstColumn().SetLocked(!isLoading);
    GetSecondColumn().SetLocked(!isLoading && documents != null && GetKind() == string.Empty);
  }

  private void OnEntryChanged(INodeBase node, ChangeKind kind) {
    // Only changes to this page's own user store matter; it deactivates when that store is
    // disabled or removed.
    if (ReferenceEquals(node, userStore)) {
      if (!userStore.IsEnabled() || kind == ChangeKind.Removed) {
        Deactivate();
      }
    }
  }

  public IEditorState GetFirstColumn()
  {
    return reloadState;
  }

  public IEditorState GetSecondColumn()
  {
    return openState;
  }

  public System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument>
  GetDocuments()
  {
    return documents;
  }

  public string GetKind() {
    return errorText;
  }

  private void SetErrorText(string text) {
    errorText = text;
  }

  public void AddHandler(StartingHandler handler) {
    StartingHandler current = loadStarted;
    StartingHandler previous;

    // Retry until no other thread replaced the delegate between the read and the swap, so
    // concurrent subscribers are not lost.
    do {
      previous = current;

      StartingHandler combined = (StartingHandler)System.Delegate.Combine(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadStarted, combined, previous);
    }
    while (current != (object)previous);
  }

  public void RemoveHandler(StartingHandler handler) {
    StartingHandler current = loadStarted;
    StartingHandler previous;

    do {
      previous = current;

      StartingHandler remaining = (StartingHandler)System.Delegate.Remove(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadStarted, remaining, previous);
    }
    while (current != (object)previous);
  }

  public void AddValueHandler(StartingHandler handler) {
    StartingHandler current = loadFinished;
    StartingHandler previous;

    do {
      previous = current;

      StartingHandler combined = (StartingHandler)System.Delegate.Combine(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadFinished, combined, previous);
    }
    while (current != (object)previous);
  }

  public void RemoveValueHandler(StartingHandler handler) {
    StartingHandler current = loadFinished;
    StartingHandler previous;

    do {
      previous = current;

      StartingHandler remaining = (StartingHandler)System.Delegate.Remove(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadFinished, remaining, previous);
    }
    while (current != (object)previous);
  }

  public void AddKeyHandler(StartingHandler handler) {
    StartingHandler current = loadFailed;
    StartingHandler previous;

    do {
      previous = current;

      StartingHandler combined = (StartingHandler)System.Delegate.Combine(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadFailed, combined, previous);
    }
    while (current != (object)previous);
  }

  public void RemoveKeyHandler(StartingHandler handler) {
    StartingHandler current = loadFailed;
    StartingHandler previous;

    do {
      previous = current;

      StartingHandler remaining = (StartingHandler)System.Delegate.Remove(previous, handler);

      current = System.Threading.Interlocked.CompareExchange<StartingHandler>(ref loadFailed, remaining, previous);
    }
    while (current != (object)previous);
  }

  public override System.Nullable<System.Drawing.Color>
  GetColor()
  {
    // Null when no store is set or the store has no connection.
    return userStore?.GetConnection()?.GetHighlightColor();
  }

  public override Account GetStyle() {
    return userStore;
  }

  private void LoadDocuments() {
    try {
      // Runs on a worker thread; a failure is stored as error text, not rethrown, and documents
      // stays null.
      documents = source.GetDocuments();
    } catch (System.Exception ex) {
      SetErrorText(ex.Message);
    }
  }

  private void OnLoadCompleted(System.Threading.Tasks.Task task) {
    // Cleared before the executed check, so the flag is reset even when the page is already
    // closed.
    isLoading = false;

    // Once the page has been executed, no state updates or callbacks run for this load.
    if (IsExecuted()) {
      return;
    }

    UpdateStates();

    // On failure the failed callback runs first, then the finished callback runs in both cases.
    if (GetKind() != string.Empty) {
      loadFailed?.Invoke();
    }

    loadFinished?.Invoke();
  }
}
