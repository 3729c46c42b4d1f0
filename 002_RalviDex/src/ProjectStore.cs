/*
 * Keeps the list of connection stores for the configuration and routes edits of their contents to
 * the store, entry or view objects that perform them. LoadFrom rebuilds every store from the saved
 * connections and pushes the saved connection options into the document tree. SaveTo walks the
 * same two sources and writes them back, so the two directions must stay in step field by field.
 * Most methods that change something perform one operation and then call Notify with Added,
 * Changed, Removed or StateChanged. Base state is loaded before this class's own data and saved
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

internal sealed partial class ProjectStore : ModelBinding2<AppConfiguration>, IStorageService, INodeView, ISchemaProvider
{
    /// <summary>
    /// The document tree that is also given to the base. Here it holds the connection option rows,
    /// follows store renames and is scanned by TryDisconnect for inactive nodes.
    /// </summary>
    private readonly IDocumentTree documentTree;

    /// <summary>
    /// All connection stores, found by name through FindEntry. LoadFrom clears and refills it;
    /// SaveTo, Sources, Items2 and the refresh helpers enumerate it.
    /// </summary>
    private readonly NamedItemCollection2<IUserStore> stores;

    public ProjectStore(IEntryStore<AppConfiguration> entryStoreP, IDocumentCollectionEditor editorP, IDocumentTree documentTreeP, IConverterRegistry convertersP)
          : base(editorP, documentTreeP, entryStoreP, convertersP)
    {
        this.documentTree = documentTreeP ?? throw new ArgumentNullException(StringLookup.GetString(-1399446753));
        this.stores = new NamedItemCollection2<IUserStore>();
    }

    protected override bool LoadFrom(AppConfiguration configurationP)
    {
        // Base state is loaded first. The stores are then emptied, so a repeated load replaces the
        // connections instead of adding them a second time.
        base.LoadFrom(configurationP);
        this.stores.ClearItems();
        this.LoadConnections(configurationP);
        this.GetContext().ClearDocuments();
        IDocumentTree tree = this.documentTree;
        // Each saved option becomes a ConnectionEntry holding seven values. SaveTo reads them back
        // through the entry's seven getters in the same order to build ConnectionOptions2.
        CommandResult[] array = configurationP.GetConnectionOptions().Select(options => new ConnectionEntry(options.GetServer(), options.GetDatabase(), options.GetUsername(), options.GetPassword(), options.GetAuthSource(), options.GetCertificateFile(), options.GetUseTls())).ToArray();
        tree.SetFieldValues(array);
        // Always reports success. Failures show up as exceptions instead, such as the ones
        // LoadConnections throws for unknown modes or encodings.
        return true;
    }

    private void LoadConnections(AppConfiguration configurationP)
    {
        // The field pairings are not one-to-one by name (for example the tunnel key file goes to
        // Database); SaveTo uses the same pairings, so any change must be made in both methods.
        foreach (ConnectionSettings22 connection in configurationP.GetConnections())
        {
            ServerProfile view = new ServerProfile();
            ConnectionSettings7 settings = view.Options;
            // ToMode folds ConnectionKind.Default into Standalone, so loaded profiles carry
            // Standalone, Sharded, ReplicaSet or ConnectionString. A saved Default therefore comes
            // back as Standalone.
            settings.SetMode(ToMode(connection.GetKind()));
            ConnectionMode mode = settings.GetMode();
            // The mode decides which address data is copied: a single host with its tunnel
            // settings, a list of replica nodes, or a raw connection string. Everything after the
            // switch is copied for every mode.
            switch (mode)
            {
                case ConnectionMode.Default:
                case ConnectionMode.Standalone:
                case ConnectionMode.Sharded:
                    settings.PrimaryEntry.SetHost(connection.GetHost());
                    settings.PrimaryEntry.SetPort(connection.GetPort());
                    settings.PrimaryEntry.ExtraFlag = connection.GetUseTunnel();
                    settings.PrimaryEntry.ExtraSettings.Host = connection.GetTunnelHost();
                    // The tunnel port is kept as a uint in the profile and cast back to int in
                    // SaveTo, so both casts have to change together.
                    settings.PrimaryEntry.ExtraSettings.Port = (uint)connection.GetTunnelPort();
                    settings.PrimaryEntry.ExtraSettings.UserName = connection.GetTunnelUser();
                    settings.PrimaryEntry.ExtraSettings.Database = connection.GetTunnelKeyFile();
                    settings.PrimaryEntry.ExtraSettings.UseSsl = connection.GetTunnelUseKey();
                    settings.PrimaryEntry.ExtraSettings.Password = connection.GetTunnelPassword();
                    settings.PrimaryEntry.ExtraSettings.Collection = connection.GetTunnelPassphrase();
                    break;
                case ConnectionMode.ReplicaSet:
                    // Nodes are converted one by one through ToSettings and appended in their
                    // saved order. SaveTo converts them back with ToNode.
                    foreach (Node node in connection.GetNodes())
                    {
                        ConnectionSettings5 entry = ToSettings(node);
                        settings.GetItems().Add(entry);
                    }

                    break;
                case ConnectionMode.ConnectionString:
                    settings.SetFragment(connection.GetConnectionUri());
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            settings.ProxyKind = MongoRoleNames.ParseDbRoleName(connection.GetDatabase());
            settings.Endpoint = connection.GetCollection();
            settings.Directory = connection.GetQuery();
            settings.DefaultUser = connection.GetAlias();
            view.Visible = connection.GetAuthenticated();
            // A Custom role with an empty collection name falls back to Default. Saving Custom
            // with no collection and then reloading therefore yields Default.
            if (settings.ProxyKind == MongoRole.Custom && settings.Endpoint == string.Empty)
            {
                settings.ProxyKind = MongoRole.Default;
            }

            settings.UseCredentials = connection.GetHasProxy();
            settings.ClientId = connection.GetProxyHost();
            settings.Secret = connection.GetProxyUser();
            settings.Token = connection.GetProxyPassword();
            settings.UseSsl = connection.GetProxyUseSsl();
            settings.UseCompression = connection.GetProxyVerifyCert();
            settings.ValidateCertificate = connection.GetProxyBypassLocal();
            settings.Label = connection.GetProxyDomain();
            settings.KeepAliveSeconds = connection.GetConnectTimeout();
            settings.SessionSeconds = connection.GetReadTimeout();
            settings.SetFilter(connection.GetName());
            settings.SetScope(ModeNames2.ParseShortLabel(connection.GetDescription()));
            CacheMode cacheMode;
            // The saved encoding maps to a cache mode (Utf8 to Memory, Unicode to Disk, Default to
            // None), the inverse of the switch in SaveTo. An unknown value throws and stops the
            // load, and the stores already added for earlier connections stay in place.
            switch (connection.GetEncoding())
            {
                case EncodingKind.Utf8:
                    cacheMode = CacheMode.Memory;
                    break;
                case EncodingKind.Unicode:
                    cacheMode = CacheMode.Disk;
                    break;
                case EncodingKind.Default:
                    cacheMode = CacheMode.None;
                    break;
                default:
                    throw new InvalidOperationException();
            }

            settings.CacheMode = cacheMode;
            view.SetTitle(connection.GetNotes());
            view.Enabled = connection.GetEnabled();
            // Color.Empty stands for no highlight and is stored as null. SaveTo calls SetColor
            // only when a highlight is set.
            if (connection.GetColor() == Color.Empty)
            {
                view.SetHighlightColor(null);
            }
            else
            {
                view.SetHighlightColor(connection.GetColor());
            }

            view.SetItems(connection.GetAliases());
            // The saved tag names the folder the store is placed in. SaveTo writes the enclosing
            // module's tooltip back into the tag.
            this.AddStore(view, connection.GetTag());
        }
    }

    protected override void SaveTo(AppConfiguration configurationP)
    {
        // The saved list is rebuilt from scratch, so a connection whose store no longer exists is
        // dropped.
        configurationP.GetConnections().Clear();
        foreach (IUserStore store in this.stores)
        {
            // Collapsed connections are left out and so disappear from the saved configuration.
            if (!store.GetConnection().GetCollapsed())
            {
                ConnectionSettings7 settings = store.GetConnection().Options;
                ConnectionSettings22 connection = new ConnectionSettings22();
                connection.SetKind(ToKind(settings.GetMode()));
                connection.SetDatabase(MongoRoleNames.RoleToDbName(settings.ProxyKind));
                connection.SetCollection(settings.Endpoint);
                connection.SetQuery(settings.Directory);
                connection.SetAlias(settings.DefaultUser);
                connection.SetAuthenticated(store.GetConnection().Visible);
                connection.SetHasProxy(settings.UseCredentials);
                connection.SetProxyHost(settings.ClientId);
                connection.SetProxyUser(settings.Secret);
                connection.SetProxyPassword(settings.Token);
                connection.SetProxyUseSsl(settings.UseSsl);
                connection.SetProxyVerifyCert(settings.UseCompression);
                connection.SetProxyBypassLocal(settings.ValidateCertificate);
                connection.SetProxyDomain(settings.Label);
                connection.SetNotes(store.GetConnection().GetTitle());
                connection.SetEnabled(store.GetConnection().Enabled);
                connection.SetAliases(store.GetConnection().GetItems());
                connection.SetConnectTimeout(settings.KeepAliveSeconds);
                connection.SetReadTimeout(settings.SessionSeconds);
                connection.SetName(settings.GetFilter());
                connection.SetDescription(ModeNames2.ToShortLabel(settings.GetScope()));
                EncodingKind encoding;
                switch (settings.CacheMode)
                {
                    case CacheMode.None:
                        encoding = EncodingKind.Default;
                        break;
                    case CacheMode.Memory:
                        encoding = EncodingKind.Utf8;
                        break;
                    case CacheMode.Disk:
                        encoding = EncodingKind.Unicode;
                        break;
                    default:
                        throw new InvalidOperationException();
                }

                connection.SetEncoding(encoding);
                if (store.GetConnection().GetHighlightColor().HasValue)
                {
                    connection.SetColor(store.GetConnection().GetHighlightColor().Value);
                }

                // Address data is written per mode, mirroring the switch in LoadConnections.
                switch (settings.GetMode())
                {
                    case ConnectionMode.Standalone:
                    case ConnectionMode.Sharded:
                        connection.SetHost(settings.PrimaryEntry.GetHost());
                        connection.SetPort(settings.PrimaryEntry.GetPort());
                        connection.SetUseTunnel(settings.PrimaryEntry.ExtraFlag);
                        connection.SetTunnelHost(settings.PrimaryEntry.ExtraSettings.Host);
                        connection.SetTunnelPort((int)settings.PrimaryEntry.ExtraSettings.Port);
                        connection.SetTunnelUser(settings.PrimaryEntry.ExtraSettings.UserName);
                        connection.SetTunnelKeyFile(settings.PrimaryEntry.ExtraSettings.Database);
                        connection.SetTunnelUseKey(settings.PrimaryEntry.ExtraSettings.UseSsl);
                        connection.SetTunnelPassword(settings.PrimaryEntry.ExtraSettings.Password);
                        connection.SetTunnelPassphrase(settings.PrimaryEntry.ExtraSettings.Collection);
                        break;
                    case ConnectionMode.ReplicaSet:
                        foreach (ConnectionSettings5 entry in settings.GetItems())
                        {
                            connection.GetNodes().Add(ToNode(entry));
                        }

                        break;
                    case ConnectionMode.ConnectionString:
                        connection.SetConnectionUri(settings.GetFragment());
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The tag is the tooltip of the nearest enclosing module, or empty when the store
                // sits outside one. On load it names the target folder.
                connection.SetTag(ElementHelpers.FindAncestorModule(store)?.GetTooltip() ?? string.Empty);
                configurationP.GetConnections().Add(connection);
            }
        }

        // Options are rebuilt from the document tree. Every value there is cast to
        // ConnectionEntry, so the tree must hold only such entries, as LoadFrom puts there, or an
        // InvalidCastException is thrown.
        configurationP.GetConnectionOptions().Clear();
        foreach (CommandResult result in this.documentTree.GetFieldValues())
        {
            ConnectionEntry entry = (ConnectionEntry)result;
            configurationP.GetConnectionOptions().Add(new ConnectionOptions2(entry.GetFirstPart(), entry.GetSecondPart(), entry.GetThirdPart(), entry.GetSourceName(), entry.GetSourceFolder(), entry.GetSourceId(), entry.IsActive()));
        }

        // Base state is saved last, after the connections and options are written.
        base.SaveTo(configurationP);
    }

    /// <summary>
    /// Disconnects through TryDisconnect. Its success flag is dropped, so callers cannot tell
    /// whether the node was reset.
    /// </summary>
    public void Register(INodeBase nodeP) => this.TryDisconnect(nodeP);

    ServerProfile IStorageService.CreateSettings() => new ServerProfile();

    ServerProfile IStorageService.GetSettings(IUserStore storeP) => new ServerProfile(storeP.GetConnection());

    IUserStore IStorageService.Connect(ServerProfile settingsP, string folderNameP)
    {
        // Titles act as store names. A title already in use raises FormattedException2 before
        // anything is added.
        if (this.FindEntry(settingsP.GetTitle()) != null)
        {
            throw new FormattedException2(settingsP.GetTitle());
        }

        return this.AddStore(settingsP, folderNameP);
    }

    void IStorageService.SaveSettings(IUserStore storeP, ServerProfile settingsP)
    {
        // Uniqueness is checked only when the title changes, so saving a store under its own title
        // does not collide with itself. On a rename, the old and new titles are passed to the host
        // configuration and the document tree before the store takes the new settings.
        if (storeP.GetTooltip() != settingsP.GetTitle())
        {
            if (this.FindEntry(settingsP.GetTitle()) != null)
            {
                throw new FormattedException2(settingsP.GetTitle());
            }

            this.Host().Apply(storeP.GetTooltip(), settingsP.GetTitle());
            this.documentTree.RenameNode(storeP.GetTooltip(), settingsP.GetTitle());
        }

        storeP.UpdateSettings(settingsP);
        this.Notify(storeP, ChangeKind.Changed);
        this.Notify(storeP, ChangeKind.StateChanged);
    }

    void IStorageService.Disconnect(IUserStore storeP)
    {
        // Only an enabled store is reset. The store is then detached from its parent, dropped from
        // the collection and reported as removed.
        if (storeP.IsEnabled())
        {
            storeP.Reset();
        }

        storeP.GetFirstNode()?.RemoveChild(storeP);
        this.stores.RemoveItem(storeP);
        this.Notify(storeP, ChangeKind.Removed);
    }

    bool IStorageService.Contains(string nameP) => this.FindEntry(nameP) != null;

    public IUserStore FindEntry(string nameP) => this.stores.FindByName(nameP);

    public void AddChild(IUserEditor editorP)
    {
        // Drops the editor's document from its entry and reports it as removed. UpdateForeignKey
        // uses this for the create and drop script documents.
        editorP.GetEntry().DropDocument(editorP);
        this.Notify(editorP, ChangeKind.Removed);
    }

    IUserEditor IStorageService.InsertNode(IDocumentEntry entryP, string tableNameP)
    {
        // The entry's registry must be a SchemaLoader, or the cast throws. Returns null without
        // notifying when no table has this name or when creation raises ParseException2.
        CollectionOptions3 options = ((SchemaLoader)entryP.GetRegistry()).FindTable(tableNameP);
        IUserEditor editor = null;
        if (options != null)
        {
            try
            {
                editor = entryP.CreateDocument(options);
                this.Notify(editor, ChangeKind.Added);
            }
            catch (ParseException2)
            {
            }
        }

        return editor;
    }

    public void InsertNode(IDocumentEntry entryP, IUserEditor editorP)
    {
        if (editorP == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399446750));
        }

        // A ParseException2 while attaching is swallowed, and no Added notification is sent.
        try
        {
            entryP.AttachDocument(editorP);
            this.Notify(editorP, ChangeKind.Added);
        }
        catch (ParseException2)
        {
        }
    }

    public void RenameNode(IUserEditor editorP, string nameP, bool replaceP)
    {
        if (editorP.GetTooltip() == nameP)
        {
            return;
        }

        IDocumentEntry entry = editorP.GetEntry();
        // With replace set, the document that already holds the target name is fetched before the
        // rename. It is removed and reported after the rename, so listeners see it go before the
        // renamed document changes.
        IUserEditor existing = replaceP ? entry.GetDocuments().FindByName(nameP) : null;
        entry.RenameDocument(editorP, nameP, replaceP);
        if (existing != null)
        {
            entry.RemoveDocumentEntry(existing);
            this.Notify(existing, ChangeKind.Removed);
        }

        this.Notify(editorP, ChangeKind.Changed);
    }

    /// <summary>
    /// This method and those below call Notify only after the entry or store operation returns. If
    /// the operation throws, nothing is reported.
    /// </summary>
    public ICollectionHandle CreateFunction(IDocumentEntry entryP, ScriptDocument scriptP)
    {
        ICollectionHandle handle = entryP.CreateFunction(scriptP);
        this.Notify(handle, ChangeKind.Added);
        return handle;
    }

    public void DropFunction(ICollectionHandle handleP)
    {
        handleP.GetEntry().DropFunction(handleP);
        this.Notify(handleP, ChangeKind.Removed);
    }

    public void RegisterPath(IUserStore storeP, string nameP)
    {
        // Nothing is reported when the store returns null for this name or throws
        // InvalidValueException; that exception is swallowed.
        try
        {
            IDocumentEntry entry = storeP.GetDatabase(nameP);
            if (entry != null)
            {
                this.Notify(entry, ChangeKind.Added);
            }
        }
        catch (InvalidValueException)
        {
        }
    }

    public IUserEditor AddLink(IDocumentEntry entryP, CollectionOptions3 optionsP)
    {
        // Registering and attaching are separate steps, and the editor is reported as added only
        // after both.
        IUserEditor editor = entryP.RegisterDocument(optionsP, null);
        entryP.AttachDocument(editor);
        this.Notify(editor, ChangeKind.Added);
        return editor;
    }

    public IDocumentEntry FindByReference(IUserStore storeP, NamedReference referenceP)
    {
        // Returns null, without notifying, when the store has no roles entry for the reference's
        // name.
        IDocumentEntry entry = storeP.GetUserRoles(referenceP.GetName());
        if (entry == null)
        {
            return null;
        }

        this.Notify(entry, ChangeKind.Added);
        return entry;
    }

    public void DeleteNode(IDocumentEntry entryP)
    {
        // Privileged entries are disconnected through Register first. The user is then removed
        // from the cluster settings whatever that step returned.
        if (entryP.IsPrivileged())
        {
            this.Register(entryP);
        }

        entryP.GetClusterSettings().RemoveUser(entryP.GetTooltip());
        this.Notify(entryP, ChangeKind.Removed);
    }

    public IFolderView CreateRelation(IDocumentEntry entryP, DocumentBase documentP)
    {
        IFolderView view = entryP.CreateRelation(documentP);
        this.Notify(view, ChangeKind.Added);
        return view;
    }

    public void UpdateRelation(IFolderView viewP, DocumentBase documentP)
    {
        viewP.GetEntry().UpdateRelation(viewP, documentP);
        this.Notify(viewP, ChangeKind.Changed);
    }

    public void DeleteRelation(IFolderView viewP)
    {
        viewP.GetEntry().DeleteRelation(viewP);
        this.Notify(viewP, ChangeKind.Removed);
    }

    public IBindable6 CreateColumn(IDocumentEntry entryP, TaggedItem itemP)
    {
        IBindable6 rule = entryP.CreateRule(itemP);
        this.Notify(rule, ChangeKind.Added);
        return rule;
    }

    public void UpdateColumn(IBindable6 ruleP, TaggedItem itemP)
    {
        ruleP.GetEntry().UpdateRule(ruleP, itemP);
        this.Notify(ruleP, ChangeKind.Changed);
    }

    public void DeleteColumn(IBindable6 ruleP)
    {
        ruleP.GetEntry().DropRule(ruleP);
        this.Notify(ruleP, ChangeKind.Removed);
    }

    public IGridNodeView CreateIndex(IDocumentEntry entryP, RoleDocument documentP)
    {
        IGridNodeView view = entryP.CreateView(documentP);
        this.Notify(view, ChangeKind.Added);
        return view;
    }

    public void UpdateIndex(IGridNodeView viewP, RoleDocument documentP)
    {
        viewP.GetEntry().UpdateView(viewP, documentP);
        this.Notify(viewP, ChangeKind.Changed);
    }

    public void DeleteIndex(IGridNodeView viewP)
    {
        viewP.GetEntry().DropView(viewP);
        this.Notify(viewP, ChangeKind.Removed);
    }

    public INodeView2 CreateConstraint(IUserStore storeP, DocumentQuery queryP)
    {
        INodeView2 view = storeP.CreateView(queryP);
        this.Notify(view, ChangeKind.Added);
        return view;
    }

    public void DeleteConstraint(INodeView2 viewP)
    {
        viewP.GetValue().AddRole(viewP);
        this.Notify(viewP, ChangeKind.Removed);
    }

    public void UpdateConstraint(INodeView2 viewP, DocumentQuery queryP)
    {
        viewP.GetValue().SetRolePrivilege(viewP, queryP);
        this.Notify(viewP, ChangeKind.Changed);
    }

    public BindingNode CreateForeignKey(IDocumentEntry entryP, ScriptBuilder builderP)
    {
        // The create and drop script documents are added before the binding, and each is reported
        // on its own. UpdateForeignKey finds them again by the same script names. If a later step
        // throws, the documents added before it stay.
        this.AddLink(entryP, new CollectionOptions3(builderP.BuildCreateScript(), true));
        this.AddLink(entryP, new CollectionOptions3(builderP.BuildDropScript(), true));
        BindingNode binding = entryP.CreateForeignKey(builderP);
        this.Notify(binding, ChangeKind.Added);
        return binding;
    }

    public void UpdateForeignKey(BindingNode bindingP)
    {
        IDocumentEntry entry = bindingP.GetEntry();
        // Both script documents are looked up before anything is dropped. A missing one therefore
        // throws ApplicationException and leaves the binding and the other document untouched.
        IUserEditor createDocument = entry.GetDocuments().FindByName(bindingP.GetDocumentRoot().BuildCreateScript());
        if (createDocument == null)
        {
            throw new ApplicationException(string.Format(StringLookup.GetString(-1399446731), bindingP.GetDocumentRoot().BuildCreateScript()));
        }

        IUserEditor dropDocument = entry.GetDocuments().FindByName(bindingP.GetDocumentRoot().BuildDropScript());
        if (dropDocument == null)
        {
            throw new ApplicationException(string.Format(StringLookup.GetString(-1399446731), bindingP.GetDocumentRoot().BuildDropScript()));
        }

        // The documents go first and then the binding. Each document gets its own Removed
        // notification from AddChild, and the binding gets the final one here.
        this.AddChild(createDocument);
        this.AddChild(dropDocument);
        entry.DropBinding(bindingP);
        this.Notify(bindingP, ChangeKind.Removed);
    }

    public override IPageReader CreateItem(string nameP) => new FolderItem(nameP);

    /// <summary>
    /// Sources and Items2 return the store collection itself rather than a copy.
    /// </summary>
    public override IEnumerable<INodeCollection> Sources() => this.stores;

    public IEnumerable<IUserStore> Items2() => this.stores;

    public override void RequestRefresh()
    {
        // The base refresh runs first. The store count then picks which helper raises events: the
        // placeholder when there are no stores, and markers for enabled stores otherwise.
        base.RequestRefresh();
        this.UpdateNodeStates();
        if (this.stores.GetCount() != 0)
        {
            this.MarkEnabledConnections();
        }
    }

    /// <summary>
    /// Throws InvalidCastException when the base host is some other type.
    /// </summary>
    public new AppConfiguration Host() => (AppConfiguration)base.Host();

    /// <summary>
    /// With no stores yet, the add-connection entry is raised so the user can create one.
    /// </summary>
    private void UpdateNodeStates()
    {
        if (this.stores.GetCount() == 0)
        {
            this.RaiseEvent(new PlaceholderView());
        }
    }

    private void MarkEnabledConnections()
    {
        // Each enabled store gets an image event; disabled stores get none.
        foreach (IUserStore store in this.stores)
        {
            if (store.GetConnection().Enabled)
            {
                this.RaiseEvent(store, new ImageDescriptor());
            }
        }
    }

    /// <summary>
    /// Disconnects an entry, or a store together with its enabled entries, and returns whether
    /// every step succeeded. The node must be one of those two kinds, as ElementHelpers decides.
    /// Notifications go out whether or not it succeeded. For example, take a store with enabled
    /// entries A and B where B fails: A is reset, the loop stops at B, the store stays connected,
    /// and false is returned.
    /// </summary>
    private bool TryDisconnect(INodeBase nodeP)
    {
        INodeBase node;
        bool success = true;
        IDocumentEntry entry = ElementHelpers.AsElementNode(nodeP);
        Account account;
        if (entry != null)
        {
            node = entry;
            account = entry;
        }
        else
        {
            IUserStore store = ElementHelpers.AsDocumentNode(nodeP);
            node = store;
            account = store;
            // Child entries are handled depth-first. The first failure stops the loop and leaves
            // any later entries untouched.
            foreach (IDocumentEntry child in store.GetUsers())
            {
                if (child.IsEnabled() && !this.TryDisconnect(child))
                {
                    success = false;
                    break;
                }
            }
        }

        // Any inactive data node styled with this node also blocks the reset.
        foreach (IDataNode dataNode in this.documentTree.GetChildNodes())
        {
            if (dataNode.GetStyle() != null && ReferenceEquals(dataNode.GetStyle(), node) && !dataNode.IsActive())
            {
                success = false;
                break;
            }
        }

        // The reset happens only when everything succeeded and the account is enabled. The node is
        // marked as selected in the document context first.
        if (success && account.IsEnabled())
        {
            this.GetContext().SetDocumentSelected(node, true);
            account.Reset();
        }

        this.Notify(node, ChangeKind.StateChanged);
        this.Notify(node, ChangeKind.Changed);
        return success;
    }

    private IUserStore AddStore(ServerProfile settingsP, string folderNameP)
    {
        // New stores take their toggles from the host's toggle options. There is no name check
        // here, so callers that need unique titles check first, as Connect does.
        CollectionNode2 store = new CollectionNode2(settingsP, this, this.Host().GetToggleOptions().GetIsEnabled(), this.Host().GetToggleOptions().GetEnabled(), this.Host().GetToggleOptions().GetVisible(), true, this.Host().GetToggleOptions().GetRequired());
        this.stores.AddItem(store);
        // When no folder has this name, the store stays only in the collection and is still
        // reported as added.
        this.Items().FindByName(folderNameP)?.AddChild(store);
        this.Notify(store, ChangeKind.Added);
        return store;
    }

    private static ConnectionKind ToKind(ConnectionMode modeP)
    {
        // A one-to-one mapping; ToMode is not its inverse for Default.
        switch (modeP)
        {
            case ConnectionMode.Default:
                return ConnectionKind.Default;
            case ConnectionMode.Standalone:
                return ConnectionKind.Standalone;
            case ConnectionMode.ReplicaSet:
                return ConnectionKind.ReplicaSet;
            case ConnectionMode.Sharded:
                return ConnectionKind.Sharded;
            case ConnectionMode.ConnectionString:
                return ConnectionKind.ConnectionString;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399447355));
        }
    }

    private static ConnectionMode ToMode(ConnectionKind kindP)
    {
        // Default and Standalone both map to Standalone, so a Default kind comes back as
        // Standalone after a round trip through SaveTo.
        switch (kindP)
        {
            case ConnectionKind.Default:
                return ConnectionMode.Standalone;
            case ConnectionKind.Standalone:
                return ConnectionMode.Standalone;
            case ConnectionKind.ReplicaSet:
                return ConnectionMode.ReplicaSet;
            case ConnectionKind.Sharded:
                return ConnectionMode.Sharded;
            case ConnectionKind.ConnectionString:
                return ConnectionMode.ConnectionString;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399447352));
        }
    }

    /// <summary>
    /// Fields pair by position, not by name; for example, ExtraSettings.Host becomes the user name.
    /// ToSettings uses the same pairings in reverse, so both methods must change together.
    /// </summary>
    private static Node ToNode(ConnectionSettings5 settingsP)
    {
        Node node = new Node();
        node.SetHost(settingsP.GetHost());
        node.SetPort(settingsP.GetPort());
        node.SetAuthenticationEnabled(settingsP.ExtraFlag);
        node.SetUserName(settingsP.ExtraSettings.Host);
        node.SetTimeout(settingsP.ExtraSettings.Port);
        node.SetPassword(settingsP.ExtraSettings.UserName);
        node.SetDatabase(settingsP.ExtraSettings.Database);
        node.SetSslEnabled(settingsP.ExtraSettings.UseSsl);
        node.SetCertificateFile(settingsP.ExtraSettings.Password);
        node.SetCertificatePassword(settingsP.ExtraSettings.Collection);
        return node;
    }

    private static ConnectionSettings5 ToSettings(Node nodeP)
    {
        ConnectionSettings5 settings = new ConnectionSettings5();
        settings.SetHost(nodeP.GetHost());
        settings.SetPort(nodeP.GetPort());
        settings.ExtraFlag = nodeP.IsAuthenticationEnabled();
        settings.ExtraSettings.Host = nodeP.GetUserName();
        settings.ExtraSettings.Port = nodeP.GetTimeout();
        settings.ExtraSettings.UserName = nodeP.GetPassword();
        settings.ExtraSettings.Database = nodeP.GetDatabase();
        settings.ExtraSettings.UseSsl = nodeP.IsSslEnabled();
        settings.ExtraSettings.Password = nodeP.GetCertificateFile();
        settings.ExtraSettings.Collection = nodeP.GetCertificatePassword();
        return settings;
    }
}
