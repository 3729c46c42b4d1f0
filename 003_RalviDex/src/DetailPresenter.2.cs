using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Connects the connection editor model to its view: every connection field is bound, and the list
/// of saved connections is kept in step in both directions.
/// </summary>
class DetailPresenter : PresenterBase<IConnectionEditor, IConnectionEditorView>, IProvider<IConnectionEditor, IConnectionEditorView>, IConnectionCatalog
{
    //Constructors

    public DetailPresenter(IConnectionEditor subject, IConnectionEditorView provider)
        : base(subject, provider)
    {
        BindingExtensions.BindTo(this.Subject().SaveCommand(), this.Provider().SaveButton());
        BindingExtensions.BindTo(this.Subject().CancelCommand(), this.Provider().CancelButton());
        // Whether the name can be edited is set before the name is bound, and it is not refreshed
        // in UpdateView.
        this.Provider().NameEditor().SetEnabled(this.Subject().CanEditName());
        BindingExtensions2.BindTextEditor(this.Subject().Name(), this.Provider().NameEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Server(), this.Provider().ServerEditor());
        BindingExtensions2.BindIntegerEditor(this.Subject().Port(), this.Provider().PortEditor());
        BindingExtensions2.BindTextEditor(this.Subject().UserName(), this.Provider().UserNameEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Password, this.Provider().PasswordEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Database, this.Provider().DatabaseEditor());
        BindingExtensions2.BindTextEditor(this.Subject().ReplicaSet(), this.Provider().ReplicaSetEditor());
        BindingExtensions2.BindBoolEditor(this.Subject().UseSsl(), this.Provider().UseSslEditor());
        BindingExtensions2.BindBoolEditor(this.Subject().UseAuthentication(), this.Provider().UseAuthenticationEditor());
        BindingExtensions2.BindTextEditor(this.Subject().AuthDatabase(), this.Provider().AuthDatabaseEditor());
        BindingExtensions2.BindTextEditor(this.Subject().WriteConcern(), this.Provider().WriteConcernEditor());
        BindingExtensions2.BindTextEditor(this.Subject().ReadPreference(), this.Provider().ReadPreferenceEditor());
        BindingExtensions2.BindBoolEditor(this.Subject().SlaveOk(), this.Provider().SlaveOkEditor());
        BindingExtensions2.BindTextEditor(this.Subject().ConnectionString(), this.Provider().ConnectionStringEditor());
        BindingExtensions.BindTo(this.Subject().TestCommand(), this.Provider().TestButton());
        BindingExtensions2.BindIntegerEditor(this.Subject().ConnectTimeout(), this.Provider().ConnectTimeoutEditor());
        BindingExtensions2.BindIntegerEditor(this.Subject().SocketTimeout(), this.Provider().SocketTimeoutEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Options, this.Provider().OptionsEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Hosts(), this.Provider().HostsEditor());
        // Whether the hosts can be edited is read once, here. Only the replica set editor's
        // enabled state is refreshed in UpdateView.
        this.Provider().HostsEditor().SetEnabled(this.Subject().CanEditHosts());
        BindingExtensions2.BindBoolEditor(this.Subject().UseSsh(), this.Provider().UseSshEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SshHost(), this.Provider().SshHostEditor());
        BindingExtensions2.BindIntegerEditor(this.Subject().SshPort(), this.Provider().SshPortEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SshUser(), this.Provider().SshUserEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SshPassword(), this.Provider().SshPasswordEditor());
        BindingExtensions2.BindBoolEditor(this.Subject().UseSshKey(), this.Provider().UseSshKeyEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SshKeyFile(), this.Provider().SshKeyFileEditor());
        BindingExtensions2.BindTextEditor(this.Subject().SshPassphrase(), this.Provider().SshPassphraseEditor());
        BindingExtensions.BindTo(this.Subject().BrowseKeyCommand(), this.Provider().BrowseKeyButton());
        BindingExtensions.BindTo(this.Subject().ImportCommand(), this.Provider().ImportButton());
        BindingExtensions.BindTo(this.Subject().ExportCommand(), this.Provider().ExportButton());
        BindingExtensions.BindTo(this.Subject().DeleteCommand(), this.Provider().DeleteButton());
        BindingExtensions.BindTo(this.Subject().CopyCommand(), this.Provider().CopyButton());
        BindingExtensions2.BindTextEditor(this.Subject().Group(), this.Provider().GroupEditor());
        BindingExtensions2.BindBoolEditor(this.Subject().UseColor(), this.Provider().UseColorEditor());
        BindingExtensions2.BindColorEditor(this.Subject().Color(), this.Provider().ColorEditor());
        BindingExtensions2.BindTextEditor(this.Subject().Notes(), this.Provider().NotesEditor());
        // These five handlers are removed again in OnClosed. Handlers added through BindTo and
        // Bind*Editor are not removed there.
        this.Subject().AddClosed(new PushHandler(this.OnClosed));
        this.Subject().AddConnectionsChanged(new ConnectionsChangedHandler(this.OnConnectionsChanged));
        this.Subject().AddSelectionChanged(new SelectionChangedHandler(this.OnSelectionChanged));
        this.Provider().AddSelectionChanged(new ConnectionSelectedHandler(this.OnViewSelectionChanged));
        this.Provider().AddConnectionRequested(new ConnectionRequestedHandler(this.OnConnectionRequested));
    }

    //Protected methods

    protected override void UpdateView()
    {
        this.Provider().ReplicaSetEditor().SetEnabled(this.Subject().CanEditReplicaSet());
        this.Provider().SetTitle(this.Subject().Title());
        this.Provider().SetSubtitle(this.Subject().Subtitle());
        this.Provider().SetIsAdvanced(this.Subject().IsAdvanced());
        // The list is set before the selection, so the view can find the selected connection among
        // the current items.
        this.Provider().SetConnections(this.CreateConnectionItems());
        this.Provider().SetSelectedConnection(this.Subject().SelectedConnection());
        this.Provider().SetIsNew(this.Subject().IsNew());
    }

    private void OnClosed()
    {
        // Each removal passes a new delegate for the same method on this instance, and delegate
        // equality matches it with the one that was added.
        this.Subject().RemoveClosed(new PushHandler(this.OnClosed));
        this.Subject().RemoveConnectionsChanged(new ConnectionsChangedHandler(this.OnConnectionsChanged));
        this.Subject().RemoveSelectionChanged(new SelectionChangedHandler(this.OnSelectionChanged));
        this.Provider().RemoveSelectionChanged(new ConnectionSelectedHandler(this.OnViewSelectionChanged));
        this.Provider().RemoveConnectionRequested(new ConnectionRequestedHandler(this.OnConnectionRequested));
    }

    private void OnSelectionChanged()
    {
        this.Provider().SetSelectedConnection(this.Subject().SelectedConnection());
    }

    /// <summary>
    /// When the list is replaced, the selection is set again afterwards, because the new items may
    /// not keep the old selection.
    /// </summary>
    private void OnConnectionsChanged()
    {
        this.Provider().SetConnections(this.CreateConnectionItems());
        this.Provider().SetSelectedConnection(this.Subject().SelectedConnection());
    }

    /// <summary>
    /// A selection made in the view goes to the model, and the model can then raise
    /// SelectionChanged back toward the view.
    /// </summary>
    private void OnViewSelectionChanged()
    {
        this.Subject().SetSelectedConnection(this.Provider().SelectedConnection());
    }

    private void OnConnectionRequested(string name)
    {
        this.Subject().SelectConnection(name);
    }

    /// <summary>
    /// Builds a display item for each saved connection, in the order the model lists them. This
    /// needs every element to be a ConnectionEntry, because the cast throws otherwise.
    /// </summary>
    private IEnumerable<ConnectionItem> CreateConnectionItems()
    {
        List<ConnectionItem> items = new List<ConnectionItem>();
        IEnumerator enumerator = this.Subject().Connections().GetEnumerator();
        while (enumerator.MoveNext())
        {
            ConnectionEntry entry = (ConnectionEntry)enumerator.Current;
            ConnectionItem connectionItem = new ConnectionItem(entry.Name());
            connectionItem.SetServer(entry.Server());
            connectionItem.SetPort(entry.Port());
            connectionItem.SetDatabase(entry.Database());
            connectionItem.SetUserName(entry.UserName());
            connectionItem.SetReplicaSet(entry.ReplicaSet());
            connectionItem.SetGroup(entry.Group());
            connectionItem.SetColor(entry.Color());
            connectionItem.SetUseSsl(entry.UseSsl());
            connectionItem.SetUseSsh(entry.UseSsh());
            connectionItem.SetNotes(entry.Notes());
            ConnectionItem item = connectionItem;
            items.Add(item);
        }

        // The items are returned as an array, so later changes to the local list cannot reach the
        // view. An empty connection list gives an empty array.
        return items.ToArray();
    }
}
