/*
 * Presents a connection settings form. The constructor binds each model value and command to a
 * view slot, loads the fixed choice lists, and subscribes to three model events and two view
 * events. UpdateView reloads the auth mechanism choices, flags, known aliases, member list and
 * filters, and then restores the selected member. Member selection flows both ways: a model
 * selection change sets the view's Version, and the view's FoldChanged writes Version back as the
 * selected member id. The model's Refreshed event runs OnClosed, which removes all five
 * subscriptions.
 */
using System.Collections;
using System.Collections.Generic;

class DetailPresenter : PresenterBase<IDocumentSettings, IEditorSession>, IProvider<IDocumentSettings, IEditorSession>, IConnectionCatalog
{
    //Constructors

    public DetailPresenter(IDocumentSettings subject, IEditorSession provider)
        : base(subject, provider)
    {
        // Commands are linked with BindTo, and the text, integer, bool and color values use the
        // typed editors of BindingExtensions2.
        BindingExtensions.BindTo(this.Subject().OpenConnectionDetailsCommand(), this.Provider().Submenu);
        BindingExtensions.BindTo(this.Subject().ShowSshSettingsCommand(), this.Provider().ContextMenu);
        // The mode names are loaded into the box before the selection is bound, so the bound value
        // can match an existing item.
        this.Provider().Indentation.SetItems(this.Subject().ConnectionModeNames());
        BindingExtensions2.BindTextEditor(this.Subject().ConnectionModeSelection(), this.Provider().Indentation);
        BindingExtensions2.BindTextEditor(this.Subject().HostName(), this.Provider().Status);
        BindingExtensions2.BindIntegerEditor(this.Subject().Port(), this.Provider().Tools);
        BindingExtensions2.BindTextEditor(this.Subject().ConnectionType(), this.Provider().Margins);
        BindingExtensions2.BindTextEditor(this.Subject().AuthUser(), this.Provider().Toolbar);
        BindingExtensions2.BindTextEditor(this.Subject().PasswordBox(), this.Provider().Sidebar);
        BindingExtensions2.BindTextEditor(this.Subject().AuthSource(), this.Provider().Footer);
        BindingExtensions2.BindBoolEditor(this.Subject().IsFavoriteBox(), this.Provider().Tabs);
        BindingExtensions2.BindBoolEditor(this.Subject().UseTls(), this.Provider().Pages);
        BindingExtensions2.BindTextEditor(this.Subject().SeedAddressBox(), this.Provider().Popup);
        BindingExtensions2.BindTextEditor(this.Subject().SshPassphraseBox(), this.Provider().Tooltip);
        BindingExtensions2.BindTextEditor(this.Subject().SshUser(), this.Provider().Callout);
        BindingExtensions2.BindBoolEditor(this.Subject().SshUseAgent(), this.Provider().Dock);
        BindingExtensions2.BindTextEditor(this.Subject().ConnectionUri(), this.Provider().Header);
        BindingExtensions.BindTo(this.Subject().ParseCommand(), this.Provider().Menu);
        BindingExtensions2.BindIntegerEditor(this.Subject().ConnectTimeout(), this.Provider().Gadgets);
        BindingExtensions2.BindIntegerEditor(this.Subject().SocketTimeout(), this.Provider().Plugins);
        BindingExtensions2.BindTextEditor(this.Subject().ReplicaSetName(), this.Provider().Scrollbar);
        BindingExtensions2.BindTextEditor(this.Subject().ReadPreference(), this.Provider().Tabs2);
        // The read preference names are set once, here. Only the auth mechanism names are
        // reloaded in UpdateView.
        this.Provider().Tabs2.SetItems(this.Subject().ServerTypeNames());
        BindingExtensions2.BindBoolEditor(this.Subject().UseSshTunnel(), this.Provider().Notifications);
        BindingExtensions2.BindTextEditor(this.Subject().SshHost(), this.Provider().Banner);
        BindingExtensions2.BindIntegerEditor(this.Subject().SshPort(), this.Provider().Shortcuts);
        BindingExtensions2.BindTextEditor(this.Subject().SshUsername(), this.Provider().Splitter);
        BindingExtensions2.BindTextEditor(this.Subject().SshPasswordBox(), this.Provider().Legend);
        BindingExtensions2.BindBoolEditor(this.Subject().UseSshKey(), this.Provider().Ribbon);
        BindingExtensions2.BindTextEditor(this.Subject().SshKeyFile(), this.Provider().Overlay);
        BindingExtensions2.BindTextEditor(this.Subject().SshKeyPassphraseBox(), this.Provider().Marker);
        BindingExtensions.BindTo(this.Subject().AddMemberCommand(), this.Provider().Toolstrip);
        BindingExtensions.BindTo(this.Subject().EditMemberCommand(), this.Provider().Navigator);
        BindingExtensions.BindTo(this.Subject().RemoveMemberCommand(), this.Provider().Tree);
        BindingExtensions.BindTo(this.Subject().ImportCommand(), this.Provider().Navbar);
        BindingExtensions.BindTo(this.Subject().CopyCommand(), this.Provider().Breadcrumbs);
        BindingExtensions2.BindTextEditor(this.Subject().Alias(), this.Provider().Ruler);
        BindingExtensions2.BindBoolEditor(this.Subject().AutoConnectBox(), this.Provider().Group);
        BindingExtensions2.BindColorEditor(this.Subject().ServerColor(), this.Provider().Completion);
        BindingExtensions2.BindTextEditor(this.Subject().Tags(), this.Provider().Placeholder);
        // Each of these five subscriptions is removed in OnClosed, so one added here needs its
        // removal there too.
        this.Subject().AddRefreshed(new PushHandler(this.OnClosed));
        this.Subject().AddMembersChanged(new MembersChangedHandler(this.OnConnectionsChanged));
        this.Subject().AddSelectionChanged(new ScrollChangedHandler(this.OnSelectionChanged));
        this.Provider().FoldChanged += new FoldChangedHandler(this.OnViewSelectionChanged);
        // FoldExpanded hands over a connection name, which goes unchanged to the model's
        // SelectConnection.
        this.Provider().FoldExpanded += new FoldExpandedHandler(this.OnConnectionRequested);
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().Margins.SetItems(this.Subject().AuthMechanismNames());
        this.Provider().SetReadOnly(this.Subject().IsEditing());
        this.Provider().SetDirty(this.Subject().IsServerReadOnly());
        this.Provider().Words = this.Subject().KnownAliases();
        // The list is set before the selection, so the view can find the selected member among
        // the current items.
        this.Provider().SetResults(this.CreateConnectionItems());
        this.Provider().Version = this.Subject().SelectedMemberId();
        this.Provider().SetFilters(this.Subject().ConnectionNames());
    }

    /// <summary>
    /// This runs on the model's Refreshed event. It removes itself along with the other four
    /// handlers, so after the first refresh none of the five handlers runs again.
    /// </summary>
    private void OnClosed()
    {
        this.Subject().RemoveRefreshed(new PushHandler(this.OnClosed));
        this.Subject().RemoveMembersChanged(new MembersChangedHandler(this.OnConnectionsChanged));
        this.Subject().RemoveSelectionChanged(new ScrollChangedHandler(this.OnSelectionChanged));
        // A new delegate for the same method and instance equals the one that was added, so -=
        // with a fresh delegate detaches the original subscription.
        this.Provider().FoldChanged -= new FoldChangedHandler(this.OnViewSelectionChanged);
        this.Provider().FoldExpanded -= new FoldExpandedHandler(this.OnConnectionRequested);
    }

    private void OnSelectionChanged()
    {
        // Only the selection is pushed here, and the member list stays as it is.
        this.Provider().Version = this.Subject().SelectedMemberId();
    }

    private void OnConnectionsChanged()
    {
        // The list is rebuilt before Version is set, in the same order as in UpdateView.
        this.Provider().SetResults(this.CreateConnectionItems());
        this.Provider().Version = this.Subject().SelectedMemberId();
    }

    private void OnViewSelectionChanged()
    {
        // View to model: the id the view holds in Version becomes the model's selected member id.
        this.Subject().SetSelectedMemberId(this.Provider().Version);
    }

    private void OnConnectionRequested(string name)
    {
        this.Subject().SelectConnection(name);
    }

    /// <summary>
    /// Builds a display item for each replica set member, keyed by the member's Id, in the order
    /// the model lists them.
    /// </summary>
    private IEnumerable<ConnectionEndpoint> CreateConnectionItems()
    {
        // A fresh list is built on each call, so every UpdateView and every member change creates
        // new item objects for all members.
        List<ConnectionEndpoint> items = new List<ConnectionEndpoint>();
        foreach (ServerSettings entry in this.Subject().ReplicaSetMembers())
        {
            // The member's Id goes into the constructor, and the setters below copy the remaining
            // values one by one.
            ConnectionEndpoint connectionItem = new ConnectionEndpoint(entry.Id());
            connectionItem.SetHost(entry.Name());
            connectionItem.SetPort(entry.Port());
            connectionItem.SetUseSsh(entry.IsEnabled());
            connectionItem.SetSshHost(entry.ReplicaSetName());
            connectionItem.SetSshPort(entry.SshPort());
            connectionItem.SetDatabaseName(entry.SshUser());
            connectionItem.SetAuthSource(entry.SshHost());
            connectionItem.SetIsSecure(entry.UseSsh());
            connectionItem.SetSshUser(entry.SshKeyPath());
            connectionItem.SetSshKeyFile(entry.SshPassphrase());
            ConnectionEndpoint item = connectionItem;
            items.Add(item);
        }

        // The items are returned as an array, so later changes to the local list cannot reach the
        // view. An empty member list gives an empty array.
        return items.ToArray();
    }
}
