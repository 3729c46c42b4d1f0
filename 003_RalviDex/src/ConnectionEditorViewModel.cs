/*
 * Backs a connection editor form in which each setting lives in an observable StringValue,
 * IntSetting, BooleanValue or ColorSetting box, and each command is a ChangeNotifier toggle bound
 * to a private handler. ViewConnectionInfo and its View* helpers copy a ServerProperties object
 * into the boxes, and AssembleConnectionInfo copies the boxes back into that same connectionInfo
 * object. For that reason every command that reads connectionInfo calls AssembleConnectionInfo
 * first. Change handlers on the boxes call UpdateAlias, UpdateVisibility or UpdateState, which
 * regenerate the alias, show or hide dependent fields and enable commands. Secrets are shown as a
 * fixed mask while their real values stay in private fields. Execute validates the assembled
 * properties, then adds a new server or updates the one passed to EditConnection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal class ConnectionEditorViewModel : CommandBase, IDocumentSettings, IRequestPipeline
{
    /// <summary>
    /// Holds the label of the chosen topology, while connectionMode holds the parsed value;
    /// SetConnectionMode keeps the two in step.
    /// </summary>
    private StringValue connectionModeSelection;
    private IToggleControl openConnectionDetailsCommand;
    private IToggleControl showSshSettingsCommand;
    private StringValue hostName;
    private IntSetting port;
    private StringValue connectionType;
    private StringValue authUser;
    /// <summary>
    /// Shows either the authentication password or the mask; the real stored value lives in
    /// extMongoUserPassword.
    /// </summary>
    private readonly StringValue passwordBox;
    private StringValue authSource;
    private BooleanValue isFavoriteBox;
    private BooleanValue useTls;
    private StringValue seedAddressBox;
    /// <summary>
    /// Shows either the certificate password or the mask; GetPkcS12CertificatePassword and
    /// SetPkcS12CertificatePassword pair it with pkcS12CertificatePassword.
    /// </summary>
    private readonly StringValue sshPassphraseBox;
    private StringValue sshUser;
    private BooleanValue sshUseAgent;
    private StringValue connectionUri;
    private IToggleControl parseCommand;
    private IntSetting connectTimeout;
    private readonly IntSetting socketTimeout;
    private StringValue replicaSetName;
    private StringValue readPreference;
    private StringValue alias;
    private BooleanValue autoConnectBox;
    private readonly ColorSetting serverColor;
    private StringValue tags;
    private BooleanValue useSshTunnel;
    private StringValue sshHost;
    private IntSetting sshPort;
    private StringValue sshUsername;
    private readonly StringValue sshPasswordBox;
    private BooleanValue useSshKey;
    private StringValue sshKeyFile;
    private readonly StringValue sshKeyPassphraseBox;
    private IToggleControl addMemberCommand;
    private IToggleControl editMemberCommand;
    private IToggleControl removeMemberCommand;
    private IToggleControl importCommand;
    private IToggleControl copyCommand;
    /// <summary>
    /// The add and remove methods near the end combine these delegates.
    /// ImportConnectionStringButton_OnExecute and SetSelectedMemberId invoke them only when they
    /// are non-null; SelectConnection, AddReplicaSetMemberButton_OnExecute,
    /// EditReplicaSetMemberButton_OnExecute and RemoveReplicaSetMemberButton_OnExecute invoke them
    /// directly.
    /// </summary>
    private MembersChangedHandler membersChanged;
    private ScrollChangedHandler selectionChanged;
    private readonly IWorkspace workareaModel;
    private readonly IItemList dbExplorerTreeModel;
    private readonly IDiContainer diContainer;
    private readonly IConnectionInfo appInfo;
    private readonly ILogger2 notFreewareFeatureAction;
    /// <summary>
    /// The properties being edited. OnRefreshing creates them for a new connection and
    /// EditConnection loads them; AssembleConnectionInfo then overwrites them in place.
    /// </summary>
    private ServerProperties connectionInfo;
    /// <summary>
    /// Becomes true in EditConnection. It switches Execute to UpdateServer, skips the
    /// duplicate-alias check and keeps OnRefreshing from replacing connectionInfo.
    /// </summary>
    private bool editMode;
    /// <summary>
    /// Set only by EditConnection and passed to UpdateServer on save.
    /// </summary>
    private IServer connection;
    /// <summary>
    /// Editable replica set members; they are copied into settings.Hosts only when the topology is
    /// ReplicaSet.
    /// </summary>
    private readonly List<ServerSettings> replicaMembers;
    private ConnectionTopology connectionMode;
    /// <summary>
    /// Id of the selected member, or -1 when none is selected.
    /// </summary>
    private int selectedMember;
    /// <summary>
    /// The last alias UpdateAlias wrote. An Alias value that differs from it counts as typed by the
    /// user and is kept unless the update is forced.
    /// </summary>
    private string generatedAlias;
    /// <summary>
    /// Real secret values behind the masked boxes; a box shows passwordChange whenever its matching
    /// field is non-empty.
    /// </summary>
    private string pkcS12CertificatePassword;
    private string sshPassword;
    private string privateKeyPassword;
    private string extMongoUserPassword;
    private const string DefaultAuthSource = "admin";
    /// <summary>
    /// The mask shown in place of a stored secret. If a box still holds exactly this text when
    /// read, the stored field is returned instead.
    /// </summary>
    private const string passwordChange = "**********";

    public ConnectionEditorViewModel(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IDiContainer diContainer, IConnectionInfo appInfo, ILogger2 notFreewareFeatureAction)
    {
        // Each dependency is checked up front, so a missing one fails here rather than inside a
        // later command handler.
        if (workareaModel == null)
        {
            throw new ArgumentNullException("workareaModel");
        }
        if (dbExplorerTreeModel == null)
        {
            throw new ArgumentNullException("dbExplorerTreeModel");
        }
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        if (appInfo == null)
        {
            throw new ArgumentNullException("appInfo");
        }
        if (notFreewareFeatureAction == null)
        {
            throw new ArgumentNullException("notFreewareFeatureAction");
        }
        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.diContainer = diContainer;
        this.appInfo = appInfo;
        this.notFreewareFeatureAction = notFreewareFeatureAction;
        this.replicaMembers = new List<ServerSettings>();
        this.generatedAlias = string.Empty;
        // Each command wraps a private method in ActionHandler and ChangeNotifier; UpdateState or
        // UpdateVisibility later sets its enabled state through SetChecked.
        this.SetOpenConnectionDetailsCommand(new ChangeNotifier(new ActionHandler(this.OpenConnectionDetails)));
        this.SetShowSshSettingsCommand(new ChangeNotifier(new ActionHandler(this.TestSshConnection)));
        // The selection box must exist before SetConnectionMode, because that method writes the
        // Standalone label into it. ConnectionMode_Changed is attached only after this first
        // write; its UpdateAlias call reads boxes that are created further down.
        this.SetConnectionModeSelection(new StringValue());
        this.SetConnectionMode(ConnectionTopology.Standalone);
        this.ConnectionModeSelection().AddChanging(new ValueChangedHandler<string>(this.ConnectionMode_Changed));
        this.SetHostName(new StringValue());
        this.HostName().AddChanging(new ValueChangedHandler<string>(this.HostName_Changed));
        this.SetPort(new IntSetting());
        this.Port().AddChanging(new ValueChangedHandler<int>(this.Port_Changed));
        this.SetConnectionType(new StringValue());
        this.ConnectionType().AddChanging(new ValueChangedHandler<string>(this.ConnectionType_Changed));
        this.SetAuthUser(new StringValue());
        this.AuthUser().AddChanging(new ValueChangedHandler<string>(this.AuthUser_Changed));
        // Read-only boxes have no setter and are assigned directly; their handlers are still
        // attached through the accessor.
        this.passwordBox = new StringValue();
        this.PasswordBox().AddChanging(new ValueChangedHandler<string>(this.Password_Changed));
        this.SetAuthSource(new StringValue());
        this.AuthSource().AddChanging(new ValueChangedHandler<string>(this.AuthSource_Changed));
        this.SetIsFavoriteBox(new BooleanValue());
        this.SetConnectTimeout(new IntSetting());
        this.socketTimeout = new IntSetting();
        this.SetReplicaSetName(new StringValue());
        this.ReplicaSetName().AddChanging(new ValueChangedHandler<string>(this.ReplicaSetName_Changed));
        this.SetReadPreference(new StringValue());
        this.SetUseTls(new BooleanValue());
        this.UseTls().AddChanging(new ValueChangedHandler<bool>(this.UseTls_Changed));
        this.SetSeedAddressBox(new StringValue());
        this.SeedAddressBox().AddChanging(new ValueChangedHandler<string>(this.PkcS12CertificateFile_Changed));
        this.sshPassphraseBox = new StringValue();
        this.SetSshUser(new StringValue());
        this.SetSshUseAgent(new BooleanValue());
        this.SetConnectionUri(new StringValue());
        this.SetParseCommand(new ChangeNotifier(new ActionHandler(this.ReadCertificateSubject)));
        this.SetAlias(new StringValue());
        this.Alias().AddChanging(new ValueChangedHandler<string>(this.Alias_Changed));
        this.SetAutoConnectBox(new BooleanValue());
        // A new connection uses the system window text colour until ViewConnectionInfo loads the
        // stored TagColor.
        this.serverColor = new ColorSetting(SystemColors.WindowText);
        this.SetTags(new StringValue());
        this.SetUseSshTunnel(new BooleanValue());
        this.UseSshTunnel().AddChanging(new ValueChangedHandler<bool>(this.UseSshTunnel_Changed));
        this.SetSshHost(new StringValue());
        this.SshHost().AddChanging(new ValueChangedHandler<string>(this.SshHost_Changed));
        this.SetSshPort(new IntSetting());
        this.SshPort().AddChanging(new ValueChangedHandler<int>(this.SshPort_Changed));
        this.SetSshUsername(new StringValue());
        this.SshUsername().AddChanging(new ValueChangedHandler<string>(this.SshUsername_Changed));
        this.sshPasswordBox = new StringValue();
        this.SshPasswordBox().AddChanging(new ValueChangedHandler<string>(this.SshPassword_Changed));
        this.SetUseSshKey(new BooleanValue());
        this.UseSshKey().AddChanging(new ValueChangedHandler<bool>(this.UseSshKey_Changed));
        this.SetSshKeyFile(new StringValue());
        this.SshKeyFile().AddChanging(new ValueChangedHandler<string>(this.SshKeyFile_Changed));
        this.sshKeyPassphraseBox = new StringValue();
        this.SetAddMemberCommand(new ChangeNotifier(new ActionHandler(this.AddReplicaSetMemberButton_OnExecute)));
        this.SetEditMemberCommand(new ChangeNotifier(new ActionHandler(this.EditReplicaSetMemberButton_OnExecute)));
        this.SetRemoveMemberCommand(new ChangeNotifier(new ActionHandler(this.RemoveReplicaSetMemberButton_OnExecute)));
        this.SetImportCommand(new ChangeNotifier(new ActionHandler(this.ImportConnectionStringButton_OnExecute)));
        this.SetCopyCommand(new ChangeNotifier(new ActionHandler(this.ExportConnectionStringButton_OnExecute)));
        // These three secrets start as empty strings, so their getters return empty text if a box
        // shows the mask before anything has been loaded.
        this.extMongoUserPassword = string.Empty;
        this.sshPassword = string.Empty;
        this.pkcS12CertificatePassword = string.Empty;
    }

    /// <summary>
    /// Saves the form. The boxes are first copied into connectionInfo; then validation and the
    /// UsesOfFreewareLimitations check can each stop the save before the workspace is touched.
    /// </summary>
    public override void Execute()
    {
        this.AssembleConnectionInfo();
        if (!this.ValidateConnection())
        {
            return;
        }
        if (this.UsesOfFreewareLimitations())
        {
            return;
        }
        try
        {
            if (this.editMode)
            {
                this.workareaModel.UpdateServer(this.connection, this.connectionInfo);
            }
            else
            {
                IServer server = this.workareaModel.AddServer(this.connectionInfo);
                // A newly added server is passed to the tree model's SetLocked with true.
                this.dbExplorerTreeModel.SetLocked(server, true);
            }
            // Refreshed runs only after a successful add or update. If the workspace throws, the
            // exception is logged and Refreshed is skipped.
            this.Refreshed();
        }
        catch (Exception ex)
        {
            this.diContainer.Resolve<IErrorLogger>().LogException(ex);
        }
    }

    /// <summary>
    /// Returns true when appInfo.IsConnected() is true and the assembled settings use GSSAPI, PLAIN
    /// or x509 authentication, or HasFlaggedHost is true; in that case the feature name is first
    /// passed to notFreewareFeatureAction. The checks run in that order and only the first match is
    /// reported, so a GSSAPI connection with a flagged host reports only the authentication
    /// feature. When IsConnected() is false, no check runs.
    /// </summary>
    private bool UsesOfFreewareLimitations()
    {
        if (!this.appInfo.IsConnected())
        {
            return false;
        }
        string feature = string.Empty;
        if (this.connectionInfo.Settings.AuthMechanism == AuthMechanism.Gssapi)
        {
            feature = "GSSAPI authentication";
        }
        else if (this.connectionInfo.Settings.AuthMechanism == AuthMechanism.Plain)
        {
            feature = "PLAIN authentication";
        }
        else if (this.connectionInfo.Settings.AuthMechanism == AuthMechanism.X509)
        {
            feature = "x509 authentication";
        }
        else if (this.connectionInfo.Settings.HasFlaggedHost())
        {
            feature = "SSH tunneling";
        }
        if (feature == string.Empty)
        {
            return false;
        }
        this.notFreewareFeatureAction.Write(feature);
        return true;
    }

    /// <summary>
    /// Refuses to edit a connected server and shows a message instead. Otherwise it records the
    /// server, enters edit mode and loads the stored properties before Refresh2, because
    /// OnRefreshing in edit mode displays connectionInfo rather than creating it.
    /// </summary>
    public void EditConnection(IServer server)
    {
        if (server.IsConnected)
        {
            this.diContainer.Resolve<IMessageBox>().ShowMessage("You should disconnect the server to edit its connection properties.", "OK", "Information");
            return;
        }
        this.connection = server;
        this.editMode = true;
        this.connectionInfo = this.workareaModel.GetServerProperties(server);
        this.Refresh2();
    }

    /// <summary>
    /// Copies the named server's settings into the boxes without touching Alias or connectionInfo.
    /// It then selects the first replica member, or -1, and raises both notifications, so both
    /// delegates need subscribers here.
    /// </summary>
    public void SelectConnection(string name)
    {
        IServer server = this.workareaModel.FindNode(name);
        this.ViewConnectionInfo(server.Properties, false);
        this.selectedMember = this.replicaMembers.Count != 0 ? this.replicaMembers[0].Id() : -1;
        this.membersChanged();
        this.selectionChanged();
    }

    /// <summary>
    /// For a new connection, fresh properties are created and shown, and then a forced alias
    /// replaces the ProfileName that ViewConnectionInfo loaded. In edit mode the stored alias is
    /// shown unchanged.
    /// </summary>
    protected override void OnRefreshing()
    {
        if (!this.editMode)
        {
            this.connectionInfo = this.workareaModel.CreateServerProperties();
        }
        this.ViewConnectionInfo(this.connectionInfo, true);
        if (!this.editMode)
        {
            this.UpdateAlias(true);
        }
    }

    /// <summary>
    /// Both service handlers assemble first, so the resolved service sees the current form values
    /// rather than the last saved ones.
    /// </summary>
    private void OpenConnectionDetails()
    {
        this.AssembleConnectionInfo();
        this.diContainer.Resolve<IDocumentReader>().ReadDocument(this.connectionInfo);
    }

    private void TestSshConnection()
    {
        this.AssembleConnectionInfo();
        // Only the host's SSH options object is handed to the test command.
        this.diContainer.Resolve<ISshConnectionTestCommand>().Execute(this.connectionInfo.Settings.Host.Options);
    }

    /// <summary>
    /// Generates an alias and writes it to Alias unless the user has replaced the last generated
    /// value; force skips that check. UpdateState runs first in every case, so each call also
    /// refreshes command state. Returns whether Alias was written.
    /// </summary>
    private bool UpdateAlias(bool force = false)
    {
        this.UpdateState();
        // Example: generatedAlias is 'db1:27017' and the user typed 'prod', so without force the
        // method returns false and 'prod' stays. While generatedAlias is empty, the alias is
        // always written.
        if (!force && this.generatedAlias != string.Empty && this.Alias().Current() != this.generatedAlias)
        {
            return false;
        }
        string newAlias;
        // A replica set uses its set name first, then the first member's name, then the literal
        // 'replicaset'.
        if (this.GetConnectionMode() == ConnectionTopology.ReplicaSet)
        {
            if (!this.ReplicaSetName().IsEmpty())
            {
                newAlias = this.ReplicaSetName().Current();
            }
            else if (this.replicaMembers.Count != 0)
            {
                newAlias = this.replicaMembers[0].Name();
            }
            else
            {
                newAlias = "replicaset";
            }
        }
        else
        {
            // Other topologies use host:port, prefixed with the user when an authenticating
            // mechanism is chosen. Host 'db1', port 27017 and SCRAM user 'bob' give
            // 'bob@db1:27017'.
            newAlias = string.Format("{0}:{1}", this.HostName().Current(), this.Port().Current());
            if (this.UsesAuthentication() && !this.AuthUser().IsEmpty())
            {
                newAlias = string.Format("{0}@{1}", this.AuthUser().Current(), newAlias);
            }
        }
        this.Alias().SetCurrent(newAlias);
        this.generatedAlias = newAlias;
        return true;
    }

    /// <summary>
    /// Copies stored ServerProperties into the boxes; with loadAlias false, the Alias box is left
    /// unchanged.
    /// </summary>
    private void ViewConnectionInfo(ServerProperties properties, bool loadAlias)
    {
        ConnectionSettings settings = properties.Settings;
        ExportSettings ssh = settings.Host.Options;
        this.HostName().SetCurrent(settings.Host.Host);
        this.Port().SetCurrent(settings.Host.Port);
        this.IsFavoriteBox().SetCurrent(properties.IsPinned);
        this.ViewAuthentication(settings);
        this.ViewTls(settings);
        this.ConnectTimeout().SetCurrent(settings.ConnectTimeoutSeconds);
        this.SocketTimeout().SetCurrent(settings.MaxIdleTimeSeconds);
        this.UseSshTunnel().SetCurrent(settings.Host.UseSsl);
        // The SSH host and port are loaded whether or not the tunnel is on. The credential fields
        // are loaded only when Host.UseSsl is set and are cleared otherwise.
        this.SshHost().SetCurrent(ssh.Prefix());
        this.SshPort().SetCurrent((int)ssh.MaxLength());
        if (settings.Host.UseSsl)
        {
            this.SshUsername().SetCurrent(ssh.Separator());
            // Secrets go through their setters, so each box receives the mask rather than the
            // value.
            this.SetSshPassword(ssh.Terminator());
            this.UseSshKey().SetCurrent(ssh.HasHeader());
            this.SshKeyFile().SetCurrent(ssh.Suffix());
            this.SetSshKeyPassphrase(ssh.Pattern());
        }
        else
        {
            this.SshUsername().SetCurrent(string.Empty);
            this.SetSshPassword(string.Empty);
            this.UseSshKey().SetCurrent(false);
            this.SshKeyFile().SetCurrent(string.Empty);
            this.SetSshKeyPassphrase(string.Empty);
        }
        this.AutoConnectBox().SetCurrent(properties.AutoConnect);
        this.ServerColor().SetCurrent(properties.TagColor);
        // Tags are joined with ', ', so a and b show as 'a, b'; AssembleConnectionInfo splits this
        // text back on commas.
        string tagText = string.Empty;
        foreach (string tag in properties.Tags)
        {
            if (tagText != string.Empty)
            {
                tagText += ", ";
            }
            tagText += tag;
        }
        this.Tags().SetCurrent(tagText);
        this.ViewConnectionMode(settings);
        if (loadAlias)
        {
            this.Alias().SetCurrent(properties.ProfileName);
        }
    }

    /// <summary>
    /// Fills the boxes used for TLS in this class: SeedAddressBox holds the PEM key file,
    /// SshPassphraseBox its password, SshUser the CA file, SshUseAgent the invalid-certificate flag
    /// and ConnectionUri the Label. AssembleConnectionInfo and UpdateVisibility use the same
    /// pairing.
    /// </summary>
    private void ViewTls(ConnectionSettings settings)
    {
        this.UseTls().SetCurrent(settings.UseSsl);
        this.SeedAddressBox().SetCurrent(settings.SslPemKeyFile);
        this.SetPkcS12CertificatePassword(settings.SslPemKeyPassword);
        this.SshUser().SetCurrent(settings.SslCaFile);
        this.SshUseAgent().SetCurrent(settings.AllowInvalidCertificates);
        this.ConnectionUri().SetCurrent(settings.Label);
    }

    /// <summary>
    /// Shows the mechanism's display name. Credentials are loaded only when the settings require
    /// authentication; otherwise they are cleared and the source falls back to DefaultAuthSource.
    /// </summary>
    private void ViewAuthentication(ConnectionSettings settings)
    {
        this.ConnectionType().SetCurrent(AuthenticationNameFormatter.ToDisplayName(settings.AuthMechanism));
        if (settings.RequiresAuthentication)
        {
            this.AuthUser().SetCurrent(settings.Username);
            this.SetPassword(settings.Password);
            this.AuthSource().SetCurrent(settings.AuthDatabase);
            return;
        }
        this.AuthUser().SetCurrent(string.Empty);
        this.SetPassword(string.Empty);
        this.AuthSource().SetCurrent(ConnectionEditorViewModel.DefaultAuthSource);
    }

    /// <summary>
    /// Sets the topology from ClusterType, and any other ClusterType value throws
    /// ArgumentOutOfRangeException. The member list is rebuilt from settings.Hosts only for replica
    /// sets, and selectedMember ends as the first member's Id or -1. ReplicaSetName is written only
    /// in the replica set case, so for other topologies the box keeps its previous text.
    /// </summary>
    private void ViewConnectionMode(ConnectionSettings settings)
    {
        this.ReadPreference().SetCurrent(ValueConverter.ToDisplayName(settings.ReadPreference));
        this.selectedMember = -1;
        switch (settings.ClusterType)
        {
            case ConnectionKind.Single:
                this.SetConnectionMode(ConnectionTopology.Standalone);
                break;
            case ConnectionKind.ReplicaSet:
                this.SetConnectionMode(ConnectionTopology.ReplicaSet);
                break;
            case ConnectionKind.Cluster:
                this.SetConnectionMode(ConnectionTopology.ShardedCluster);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Members left from a previously shown connection are cleared for every topology.
        this.replicaMembers.Clear();
        if (this.GetConnectionMode() != ConnectionTopology.ReplicaSet)
        {
            return;
        }
        foreach (ServerConfiguration member in settings.Hosts)
        {
            this.replicaMembers.Add(ConnectionEditorViewModel.ServerConfigurationToReplicaMember(member));
        }
        if (this.replicaMembers.Count != 0)
        {
            this.selectedMember = this.replicaMembers[0].Id();
        }
        this.ReplicaSetName().SetCurrent(settings.ReplicaSetName);
    }

    /// <summary>
    /// Copies a host entry into a member object field by field. ReplicaMemberToServerConfiguration
    /// applies the reverse pairing, so a round trip keeps every mapped value; the uint MaxLength is
    /// cast to int here.
    /// </summary>
    private static ServerSettings ServerConfigurationToReplicaMember(ServerConfiguration configuration)
    {
        ServerSettings replicaMember = new ServerSettings();
        replicaMember.SetName(configuration.Host);
        replicaMember.SetPort(configuration.Port);
        replicaMember.SetIsEnabled(configuration.UseSsl);
        replicaMember.SetReplicaSetName(configuration.Options.Prefix());
        replicaMember.SetSshPort((int)configuration.Options.MaxLength());
        replicaMember.SetSshUser(configuration.Options.Separator());
        replicaMember.SetSshHost(configuration.Options.Terminator());
        replicaMember.SetUseSsh(configuration.Options.HasHeader());
        replicaMember.SetSshKeyPath(configuration.Options.Suffix());
        replicaMember.SetSshPassphrase(configuration.Options.Pattern());
        return replicaMember;
    }

    /// <summary>
    /// Writes the form into the existing connectionInfo and its Settings object in place, so
    /// OnRefreshing or EditConnection must already have set connectionInfo. Every command that uses
    /// connectionInfo calls this first.
    /// </summary>
    private void AssembleConnectionInfo()
    {
        ConnectionSettings settings = this.connectionInfo.Settings;
        ExportSettings ssh = settings.Host.Options;
        settings.Host.Host = this.HostName().Current().Trim();
        settings.Host.Port = this.Port().Current();
        this.connectionInfo.IsPinned = this.IsFavoriteBox().Current();
        settings.AuthMechanism = this.GetAuthMechanism();
        // Without an authenticating mechanism, user and password are blanked, but AuthDatabase
        // keeps its previous value.
        if (this.UsesAuthentication())
        {
            settings.Username = this.AuthUser().Current();
            settings.Password = this.GetPassword();
            settings.AuthDatabase = this.AuthSource().Current();
        }
        else
        {
            settings.Username = string.Empty;
            settings.Password = string.Empty;
        }
        settings.UseSsl = this.UseTls().Current();
        settings.SslPemKeyFile = this.SeedAddressBox().Current();
        settings.SslPemKeyPassword = this.GetPkcS12CertificatePassword();
        settings.SslCaFile = this.SshUser().Current();
        settings.AllowInvalidCertificates = this.SshUseAgent().Current();
        settings.Label = this.ConnectionUri().Current();
        settings.ConnectTimeoutSeconds = this.ConnectTimeout().Current();
        settings.MaxIdleTimeSeconds = this.SocketTimeout().Current();
        settings.Host.UseSsl = this.UseSshTunnel().Current();
        // With the tunnel on, password mode and key mode exclude each other, and the unused
        // credential is blanked; the key passphrase is written only in key mode. With the tunnel
        // off, the credentials are cleared but the SSH host (Prefix) and port (MaxLength) stay in
        // place.
        if (this.UseSshTunnel().Current())
        {
            ssh.SetPrefix(this.SshHost().Current().Trim());
            ssh.SetMaxLength((uint)this.SshPort().Current());
            ssh.SetSeparator(this.SshUsername().Current());
            ssh.SetHasHeader(this.UseSshKey().Current());
            if (!this.UseSshKey().Current())
            {
                ssh.SetTerminator(this.GetSshPassword());
                ssh.SetSuffix(string.Empty);
            }
            else
            {
                ssh.SetTerminator(string.Empty);
                ssh.SetSuffix(this.SshKeyFile().Current());
                ssh.SetPattern(this.GetSshKeyPassphrase());
            }
        }
        else
        {
            ssh.SetSeparator(string.Empty);
            ssh.SetTerminator(string.Empty);
            ssh.SetHasHeader(false);
            ssh.SetSuffix(string.Empty);
        }
        this.connectionInfo.ProfileName = this.Alias().Current();
        this.connectionInfo.AutoConnect = this.AutoConnectBox().Current();
        this.connectionInfo.TagColor = this.ServerColor().Current();
        this.connectionInfo.Tags.Clear();
        // Tags are split on commas with zero-length pieces dropped, then each piece is trimmed:
        // 'a, b,,c' gives a, b and c. A piece made only of spaces survives the split and becomes
        // an empty tag after Trim.
        foreach (string item in this.Tags().Current().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
        {
            this.connectionInfo.Tags.Add(item.Trim());
        }
        // For replica sets, Hosts is rebuilt from the member list; for other topologies it is
        // emptied. ReadPreference is written only for replica sets, so other topologies keep the
        // stored value.
        switch (this.GetConnectionMode())
        {
            case ConnectionTopology.Standalone:
                settings.ClusterType = ConnectionKind.Single;
                settings.Hosts.Clear();
                settings.ReplicaSetName = string.Empty;
                break;
            case ConnectionTopology.ReplicaSet:
                settings.ClusterType = ConnectionKind.ReplicaSet;
                settings.Hosts.Clear();
                foreach (ServerSettings replicaMember in this.replicaMembers)
                {
                    settings.Hosts.Add(ConnectionEditorViewModel.ReplicaMemberToServerConfiguration(replicaMember));
                }
                settings.ReplicaSetName = this.ReplicaSetName().Current();
                settings.ReadPreference = ValueConverter.ParseDisplayName(this.ReadPreference().Current());
                break;
            case ConnectionTopology.ShardedCluster:
                settings.ClusterType = ConnectionKind.Cluster;
                settings.Hosts.Clear();
                settings.ReplicaSetName = string.Empty;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Both the server host and the SSH host go to the workspace's recent-host list, which
        // KnownAliases returns.
        this.workareaModel.GetOptions().AddRecentHost(this.HostName().Current().Trim());
        this.workareaModel.GetOptions().AddRecentHost(this.SshHost().Current().Trim());
    }

    private static ServerConfiguration ReplicaMemberToServerConfiguration(ServerSettings replicaMember)
    {
        ServerConfiguration configuration = new ServerConfiguration
        {
            Host = replicaMember.Name(),
            Port = replicaMember.Port(),
            UseSsl = replicaMember.IsEnabled()
        };
        configuration.Options.SetPrefix(replicaMember.ReplicaSetName());
        configuration.Options.SetMaxLength((uint)replicaMember.SshPort());
        configuration.Options.SetSeparator(replicaMember.SshUser());
        configuration.Options.SetTerminator(replicaMember.SshHost());
        configuration.Options.SetHasHeader(replicaMember.UseSsh());
        configuration.Options.SetSuffix(replicaMember.SshKeyPath());
        configuration.Options.SetPattern(replicaMember.SshPassphrase());
        return configuration;
    }

    /// <summary>
    /// Blocks a save in two cases, logging a message and clearing the offending box: an alias that
    /// already names a server (checked only when adding), and a GSSAPI user whose realm is missing
    /// or not upper case.
    /// </summary>
    private bool ValidateConnection()
    {
        if (!this.editMode && this.workareaModel.ServerExists(this.connectionInfo.ProfileName))
        {
            this.diContainer.Resolve<IErrorLogger>().LogMessage(string.Format("Server or replica set with '{0}' alias already exists!", this.connectionInfo.ProfileName));
            this.Alias().Clear();
            return false;
        }
        if (this.GetAuthMechanism() == AuthMechanism.Gssapi)
        {
            // The realm is the text after the last '@'. 'user@REALM' passes, 'user@Realm' fails
            // the upper-case check, and 'user' or 'user@' fails as empty.
            int num = this.AuthUser().Current().LastIndexOf("@", StringComparison.InvariantCulture);
            string text = (num == -1) ? string.Empty : this.AuthUser().Current().Substring(num + 1);
            if (text == string.Empty)
            {
                this.diContainer.Resolve<IErrorLogger>().LogMessage(string.Format("Realm name in '{0}' user is empty.", this.AuthUser().Current()));
                this.AuthUser().Clear();
                return false;
            }
            if (text != text.ToUpperInvariant())
            {
                this.diContainer.Resolve<IErrorLogger>().LogMessage(string.Format("Realm name '{0}' in '{1}' user must be in uppercase letters.", text, this.AuthUser().Current()));
                this.AuthUser().Clear();
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Assembles first, then hands a new member and the current connectionInfo to IsEqualTo on the
    /// resolved IComparisonPolicy. Only when that call returns true is the member added and
    /// selected, and the member list, alias and state refreshed.
    /// </summary>
    private void AddReplicaSetMemberButton_OnExecute()
    {
        this.AssembleConnectionInfo();
        ServerSettings replicaMember = new ServerSettings();
        if (!this.diContainer.Resolve<IComparisonPolicy>().IsEqualTo(replicaMember, this.connectionInfo))
        {
            return;
        }
        this.replicaMembers.Add(replicaMember);
        this.selectedMember = replicaMember.Id();
        this.membersChanged();
        // UpdateAlias matters here because a replica set's generated alias can come from its first
        // member.
        this.UpdateAlias(false);
        this.UpdateState();
    }

    /// <summary>
    /// Finds the selected member by Id and does nothing if none matches. The listed object itself
    /// is passed to IsSameValue, and the list and state are refreshed only when that call returns
    /// true.
    /// </summary>
    private void EditReplicaSetMemberButton_OnExecute()
    {
        ServerSettings replicaMember = this.replicaMembers.Find(new Predicate<ServerSettings>(this.ReplicaMemberEqualSelectedId));
        if (replicaMember == null)
        {
            return;
        }
        this.AssembleConnectionInfo();
        if (this.diContainer.Resolve<IComparisonPolicy>().IsSameValue(replicaMember, this.connectionInfo))
        {
            this.membersChanged();
            this.UpdateState();
        }
    }

    /// <summary>
    /// Asks for confirmation before removing the selected member. Afterwards it selects the member
    /// now at the same index, or else the new last member, or -1 when the list is empty.
    /// </summary>
    private void RemoveReplicaSetMemberButton_OnExecute()
    {
        int num = this.replicaMembers.FindIndex(new Predicate<ServerSettings>(this.ReplicaMemberIndexEqualSelectedId));
        if (num == -1)
        {
            return;
        }
        ServerSettings replicaMember = this.replicaMembers[num];
        if (this.diContainer.Resolve<ISettingLookup>().Lookup(string.Format("Do you really wish to remove '{0}:{1}' replica set member?", replicaMember.Name(), replicaMember.Port())) != ConfirmationResult.Yes)
        {
            return;
        }
        this.replicaMembers.RemoveAt(num);
        ServerSettings replicaMember2;
        // Example: with A, B and C, removing B (index 1) selects C; removing C (index 2) leaves
        // two members, so B is selected.
        if (num < this.replicaMembers.Count)
        {
            replicaMember2 = this.replicaMembers[num];
        }
        else if (this.replicaMembers.Count != 0)
        {
            replicaMember2 = this.replicaMembers[this.replicaMembers.Count - 1];
        }
        else
        {
            replicaMember2 = null;
        }
        this.selectedMember = ((replicaMember2 != null) ? replicaMember2.Id() : -1);
        this.membersChanged();
        this.UpdateState();
    }

    /// <summary>
    /// Reads a connection string through the resolved IPathResolver and returns if TryResolve
    /// reports false. The parsed settings replace host, port, authentication, TLS, timeouts and
    /// topology; SSH, alias, tags, colour and the favourite and auto-connect flags are left as they
    /// are.
    /// </summary>
    private void ImportConnectionStringButton_OnExecute()
    {
        IPathResolver getStringDialog = this.diContainer.Resolve<IPathResolver>();
        string value = string.Empty;
        if (!getStringDialog.TryResolve("Import connection string", "Enter MongoDB connection string", ref value, false))
        {
            return;
        }
        try
        {
            ConnectionStringParser connectionStringParser = new ConnectionStringParser();
            ConnectionSettings settings = connectionStringParser.Parse(value.Trim());
            this.HostName().SetCurrent(settings.Host.Host);
            this.Port().SetCurrent(settings.Host.Port);
            this.ViewAuthentication(settings);
            this.ViewTls(settings);
            this.ConnectTimeout().SetCurrent(settings.ConnectTimeoutSeconds);
            this.SocketTimeout().SetCurrent(settings.MaxIdleTimeSeconds);
            this.ViewConnectionMode(settings);
            // The delegate is copied and null-checked, so an import works even with no
            // subscribers.
            var eventHandler = this.membersChanged;
            if (eventHandler != null)
                eventHandler();
        }
        catch (Exception ex)
        {
            // Failures are only logged, and any box set before the exception keeps its new value.
            this.diContainer.Resolve<IErrorLogger>().LogMessage(ex.Message);
        }
        // UpdateState runs after both success and failure.
        this.UpdateState();
    }

    private void ExportConnectionStringButton_OnExecute()
    {
        this.AssembleConnectionInfo();
        // Clipboard.SetText from Windows Forms needs an STA thread and throws on an empty string.
        Clipboard.SetText(this.connectionInfo.Settings.BuildConnectionString());
    }

    /// <summary>
    /// Shows or hides the fields tied to the authentication mechanism and the TLS switch, resets
    /// values that no longer apply, and ends with UpdateState.
    /// </summary>
    private void UpdateVisibility()
    {
        this.AuthUser().SetIsVisible(this.UsesAuthentication());
        this.PasswordBox().SetIsVisible(this.UsesAuthentication());
        // Switching to a mechanism without a user clears the user and password.
        if (!this.UsesAuthentication())
        {
            this.AuthUser().SetCurrent(string.Empty);
            this.SetPassword(string.Empty);
        }
        this.SeedAddressBox().SetIsVisible(this.UseTls().Current());
        this.SshPassphraseBox().SetIsVisible(this.UseTls().Current());
        this.SshUser().SetIsVisible(this.UseTls().Current());
        this.SshUseAgent().SetIsVisible(this.UseTls().Current());
        bool usesX509 = this.GetAuthMechanism() == AuthMechanism.X509;
        // The subject field is shown only for TLS with x509; ParseCommand is enabled only when, in
        // addition, a certificate file is entered.
        this.ConnectionUri().SetIsVisible(this.UseTls().Current() & usesX509);
        this.ParseCommand().SetChecked((this.UseTls().Current() & usesX509) && !this.SeedAddressBox().IsEmpty());
        // AuthSource by mechanism: None hides it and resets it to DefaultAuthSource; SCRAM shows
        // it and swaps '$external' back to DefaultAuthSource; PLAIN, GSSAPI and x509 force
        // '$external' and hide it. Any other value throws.
        switch (this.GetAuthMechanism())
        {
            case AuthMechanism.None:
                this.AuthSource().SetIsVisible(false);
                this.AuthSource().SetCurrent(ConnectionEditorViewModel.DefaultAuthSource);
                break;
            case AuthMechanism.ScramSha1:
            case AuthMechanism.ScramSha256:
                if (this.AuthSource().Current() == "$external")
                {
                    this.AuthSource().SetCurrent(ConnectionEditorViewModel.DefaultAuthSource);
                }
                this.AuthSource().SetIsVisible(true);
                break;
            case AuthMechanism.Plain:
            case AuthMechanism.Gssapi:
            case AuthMechanism.X509:
                this.AuthSource().SetCurrent("$external");
                this.AuthSource().SetIsVisible(false);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        this.UpdateState();
    }

    /// <summary>
    /// Recomputes field visibility and command enablement. SSH settings count as complete when the
    /// tunnel is on, host and username are set, the port is above zero, and a key file (key mode)
    /// or a password (password mode) is given.
    /// </summary>
    private void UpdateState()
    {
        bool sshValid = this.UseSshTunnel().Current() && !this.SshHost().IsEmpty() && this.SshPort().Current() > 0 && !this.SshUsername().IsEmpty() && ((this.UseSshKey().Current() && !this.SshKeyFile().IsEmpty()) || (!this.UseSshKey().Current() && !this.SshPasswordBox().IsEmpty()));
        bool canSave;
        // For single hosts and sharded clusters, saving needs a host and a positive port. When
        // authenticating it also needs a user and a source, plus a password where RequiresPassword
        // is true, and complete SSH settings when the tunnel is on. For replica sets only a
        // non-empty member list is checked, and Edit and Remove follow that same test.
        if (this.GetConnectionMode() != ConnectionTopology.ReplicaSet)
        {
            canSave = !this.HostName().IsEmpty() && this.Port().Current() > 0;
            if (this.UsesAuthentication())
            {
                if (this.AuthUser().IsEmpty() || this.AuthSource().IsEmpty())
                {
                    canSave = false;
                }
                if (this.RequiresPassword() && this.PasswordBox().IsEmpty())
                {
                    canSave = false;
                }
            }
            if (this.UseSshTunnel().Current() && !sshValid)
            {
                canSave = false;
            }
        }
        else
        {
            canSave = (this.replicaMembers.Count != 0);
            this.EditMemberCommand().SetChecked(this.replicaMembers.Count != 0);
            this.RemoveMemberCommand().SetChecked(this.replicaMembers.Count != 0);
        }
        this.SshHost().SetIsVisible(this.UseSshTunnel().Current());
        this.SshPort().SetIsVisible(this.UseSshTunnel().Current());
        this.SshUsername().SetIsVisible(this.UseSshTunnel().Current());
        this.SshPasswordBox().SetIsVisible(this.UseSshTunnel().Current() && !this.UseSshKey().Current());
        this.UseSshKey().SetIsVisible(this.UseSshTunnel().Current());
        this.SshKeyFile().SetIsVisible(this.UseSshTunnel().Current() && this.UseSshKey().Current());
        // The key passphrase box follows SshKeyFile().IsLoaded() rather than the key-mode switch.
        this.SshKeyPassphraseBox().SetIsVisible(this.SshKeyFile().IsLoaded());
        this.ShowSshSettingsCommand().SetChecked(sshValid);
        this.OpenConnectionDetailsCommand().SetChecked(canSave);
        // The primary command also needs a non-empty alias, while the details command needs only
        // canSave.
        this.PrimaryCommand().SetChecked(canSave && !this.Alias().IsEmpty());
    }

    /// <summary>
    /// Loads the PEM file named in SeedAddressBox with the typed or stored certificate password and
    /// writes its subject name into ConnectionUri, which AssembleConnectionInfo saves as Label.
    /// Failures are logged.
    /// </summary>
    private void ReadCertificateSubject()
    {
        try
        {
            PemCertificateLoader reader = new PemCertificateLoader(this.SeedAddressBox().Current(), this.GetPkcS12CertificatePassword());
            this.ConnectionUri().SetCurrent(reader.GetSubjectName());
        }
        catch (Exception ex)
        {
            this.diContainer.Resolve<IErrorLogger>().LogMessage(ex.Message);
        }
    }

    public bool IsEditing()
    {
        return this.editMode;
    }

    public bool IsServerReadOnly()
    {
        // Returns the workspace option GetShowPasswordsOnInput unchanged.
        return this.workareaModel.GetOptions().GetShowPasswordsOnInput();
    }

    public StringValue ConnectionModeSelection()
    {
        return this.connectionModeSelection;
    }

    public void SetConnectionModeSelection(StringValue value)
    {
        this.connectionModeSelection = value;
    }

    public IEnumerable<string> ConnectionModeNames()
    {
        // Offers every topology label except DnsSeedlist.
        return TopologyLabels.GetAllLabels().Where(label => TopologyLabels.ParseLabel(label) != ConnectionTopology.DnsSeedlist);
    }

    public IEnumerable<string> AuthMechanismNames()
    {
        return AuthenticationNameFormatter.GetDisplayNames();
    }

    public IToggleControl OpenConnectionDetailsCommand()
    {
        return this.openConnectionDetailsCommand;
    }

    private void SetOpenConnectionDetailsCommand(IToggleControl value)
    {
        this.openConnectionDetailsCommand = value;
    }

    public IToggleControl ShowSshSettingsCommand()
    {
        return this.showSshSettingsCommand;
    }

    private void SetShowSshSettingsCommand(IToggleControl value)
    {
        this.showSshSettingsCommand = value;
    }

    public IEnumerable<string> ConnectionNames()
    {
        // ToList takes a snapshot of the server titles at the time of the call.
        return this.workareaModel.GetNodes().Select(server => server.Title).ToList();
    }

    public StringValue HostName()
    {
        return this.hostName;
    }

    private void SetHostName(StringValue value)
    {
        this.hostName = value;
    }

    public IntSetting Port()
    {
        return this.port;
    }

    private void SetPort(IntSetting value)
    {
        this.port = value;
    }

    public StringValue ConnectionType()
    {
        return this.connectionType;
    }

    private void SetConnectionType(StringValue value)
    {
        this.connectionType = value;
    }

    public StringValue AuthUser()
    {
        return this.authUser;
    }

    private void SetAuthUser(StringValue value)
    {
        this.authUser = value;
    }

    public StringValue PasswordBox()
    {
        return this.passwordBox;
    }

    /// <summary>
    /// Returns the typed text unless the box still shows the mask, in which case it returns the
    /// stored secret. Typing exactly the mask text therefore keeps the stored value.
    /// </summary>
    private string GetPassword()
    {
        if (!(this.PasswordBox().Current() == ConnectionEditorViewModel.passwordChange))
        {
            return this.PasswordBox().Current();
        }
        return this.extMongoUserPassword;
    }

    /// <summary>
    /// Stores the secret and shows the mask, or an empty box for an empty secret, so the real value
    /// never reaches the box.
    /// </summary>
    private void SetPassword(string value)
    {
        this.extMongoUserPassword = value;
        this.PasswordBox().SetCurrent((value == string.Empty) ? string.Empty : ConnectionEditorViewModel.passwordChange);
    }

    public StringValue AuthSource()
    {
        return this.authSource;
    }

    private void SetAuthSource(StringValue value)
    {
        this.authSource = value;
    }

    public BooleanValue IsFavoriteBox()
    {
        return this.isFavoriteBox;
    }

    private void SetIsFavoriteBox(BooleanValue value)
    {
        this.isFavoriteBox = value;
    }

    public BooleanValue UseTls()
    {
        return this.useTls;
    }

    private void SetUseTls(BooleanValue value)
    {
        this.useTls = value;
    }

    public StringValue SeedAddressBox()
    {
        return this.seedAddressBox;
    }

    private void SetSeedAddressBox(StringValue value)
    {
        this.seedAddressBox = value;
    }

    public StringValue SshPassphraseBox()
    {
        return this.sshPassphraseBox;
    }

    /// <summary>
    /// Follows the same mask rule as GetPassword, for the certificate password.
    /// </summary>
    private string GetPkcS12CertificatePassword()
    {
        if (!(this.SshPassphraseBox().Current() == ConnectionEditorViewModel.passwordChange))
        {
            return this.SshPassphraseBox().Current();
        }
        return this.pkcS12CertificatePassword;
    }

    private void SetPkcS12CertificatePassword(string value)
    {
        this.pkcS12CertificatePassword = value;
        this.SshPassphraseBox().SetCurrent((value == string.Empty) ? string.Empty : ConnectionEditorViewModel.passwordChange);
    }

    public StringValue SshUser()
    {
        return this.sshUser;
    }

    private void SetSshUser(StringValue value)
    {
        this.sshUser = value;
    }

    public BooleanValue SshUseAgent()
    {
        return this.sshUseAgent;
    }

    private void SetSshUseAgent(BooleanValue value)
    {
        this.sshUseAgent = value;
    }

    public StringValue ConnectionUri()
    {
        return this.connectionUri;
    }

    private void SetConnectionUri(StringValue value)
    {
        this.connectionUri = value;
    }

    public IToggleControl ParseCommand()
    {
        return this.parseCommand;
    }

    private void SetParseCommand(IToggleControl value)
    {
        this.parseCommand = value;
    }

    public IntSetting ConnectTimeout()
    {
        return this.connectTimeout;
    }

    private void SetConnectTimeout(IntSetting value)
    {
        this.connectTimeout = value;
    }

    public IntSetting SocketTimeout()
    {
        return this.socketTimeout;
    }

    public StringValue ReplicaSetName()
    {
        return this.replicaSetName;
    }

    private void SetReplicaSetName(StringValue value)
    {
        this.replicaSetName = value;
    }

    public StringValue ReadPreference()
    {
        return this.readPreference;
    }

    private void SetReadPreference(StringValue value)
    {
        this.readPreference = value;
    }

    public IEnumerable<string> ServerTypeNames()
    {
        // Lazily yields the display name of every ReplicaSetPreferenceInput value in enum order.
        foreach (ReplicaSetPreferenceInput preference in Enum.GetValues(typeof(ReplicaSetPreferenceInput)))
        {
            yield return ValueConverter.ToDisplayName(preference);
        }
    }

    public StringValue Alias()
    {
        return this.alias;
    }

    private void SetAlias(StringValue value)
    {
        this.alias = value;
    }

    public BooleanValue AutoConnectBox()
    {
        return this.autoConnectBox;
    }

    private void SetAutoConnectBox(BooleanValue value)
    {
        this.autoConnectBox = value;
    }

    public ColorSetting ServerColor()
    {
        return this.serverColor;
    }

    public StringValue Tags()
    {
        return this.tags;
    }

    private void SetTags(StringValue value)
    {
        this.tags = value;
    }

    public IEnumerable<string> KnownAliases()
    {
        // Returns the recent-host list that AssembleConnectionInfo adds to.
        return this.workareaModel.GetOptions().GetRecentHosts();
    }

    public BooleanValue UseSshTunnel()
    {
        return this.useSshTunnel;
    }

    private void SetUseSshTunnel(BooleanValue value)
    {
        this.useSshTunnel = value;
    }

    public StringValue SshHost()
    {
        return this.sshHost;
    }

    private void SetSshHost(StringValue value)
    {
        this.sshHost = value;
    }

    public IntSetting SshPort()
    {
        return this.sshPort;
    }

    private void SetSshPort(IntSetting value)
    {
        this.sshPort = value;
    }

    public StringValue SshUsername()
    {
        return this.sshUsername;
    }

    private void SetSshUsername(StringValue value)
    {
        this.sshUsername = value;
    }

    public StringValue SshPasswordBox()
    {
        return this.sshPasswordBox;
    }

    /// <summary>
    /// Follows the same mask rule, for the SSH password.
    /// </summary>
    private string GetSshPassword()
    {
        if (!(this.SshPasswordBox().Current() == ConnectionEditorViewModel.passwordChange))
        {
            return this.SshPasswordBox().Current();
        }
        return this.sshPassword;
    }

    private void SetSshPassword(string value)
    {
        this.sshPassword = value;
        this.SshPasswordBox().SetCurrent((value == string.Empty) ? string.Empty : ConnectionEditorViewModel.passwordChange);
    }

    public BooleanValue UseSshKey()
    {
        return this.useSshKey;
    }

    private void SetUseSshKey(BooleanValue value)
    {
        this.useSshKey = value;
    }

    public StringValue SshKeyFile()
    {
        return this.sshKeyFile;
    }

    private void SetSshKeyFile(StringValue value)
    {
        this.sshKeyFile = value;
    }

    public StringValue SshKeyPassphraseBox()
    {
        return this.sshKeyPassphraseBox;
    }

    /// <summary>
    /// Follows the same mask rule, for the SSH key passphrase.
    /// </summary>
    private string GetSshKeyPassphrase()
    {
        if (!(this.SshKeyPassphraseBox().Current() == ConnectionEditorViewModel.passwordChange))
        {
            return this.SshKeyPassphraseBox().Current();
        }
        return this.privateKeyPassword;
    }

    private void SetSshKeyPassphrase(string value)
    {
        this.privateKeyPassword = value;
        this.SshKeyPassphraseBox().SetCurrent((value == string.Empty) ? string.Empty : ConnectionEditorViewModel.passwordChange);
    }

    public ServerSettings[] ReplicaSetMembers()
    {
        // Returns a new array, so adding or removing through it leaves the member list unchanged,
        // though the member objects themselves are shared.
        return this.replicaMembers.ToArray();
    }

    public IToggleControl AddMemberCommand()
    {
        return this.addMemberCommand;
    }

    private void SetAddMemberCommand(IToggleControl value)
    {
        this.addMemberCommand = value;
    }

    public IToggleControl EditMemberCommand()
    {
        return this.editMemberCommand;
    }

    private void SetEditMemberCommand(IToggleControl value)
    {
        this.editMemberCommand = value;
    }

    public IToggleControl RemoveMemberCommand()
    {
        return this.removeMemberCommand;
    }

    private void SetRemoveMemberCommand(IToggleControl value)
    {
        this.removeMemberCommand = value;
    }

    public IToggleControl ImportCommand()
    {
        return this.importCommand;
    }

    private void SetImportCommand(IToggleControl value)
    {
        this.importCommand = value;
    }

    public IToggleControl CopyCommand()
    {
        return this.copyCommand;
    }

    private void SetCopyCommand(IToggleControl value)
    {
        this.copyCommand = value;
    }

    public int SelectedMemberId()
    {
        return this.selectedMember;
    }

    /// <summary>
    /// Notifies selection listeners if there are any, then refreshes command state.
    /// </summary>
    public void SetSelectedMemberId(int value)
    {
        this.selectedMember = value;
        if (this.selectionChanged != null)
        {
            this.selectionChanged();
        }
        this.UpdateState();
    }

    private bool UsesAuthentication()
    {
        // x509 and None are not counted here, so for them AssembleConnectionInfo blanks user and
        // password and UpdateState does not require them.
        return this.GetAuthMechanism() == AuthMechanism.ScramSha1 || this.GetAuthMechanism() == AuthMechanism.ScramSha256 || this.GetAuthMechanism() == AuthMechanism.Plain || this.GetAuthMechanism() == AuthMechanism.Gssapi;
    }

    private bool RequiresPassword()
    {
        // GSSAPI is the only mechanism for which UpdateState demands a password.
        return this.GetAuthMechanism() == AuthMechanism.Gssapi;
    }

    private AuthMechanism GetAuthMechanism()
    {
        // The mechanism is parsed from the display name in ConnectionType on every call, so it
        // always matches the box.
        return AuthenticationNameFormatter.ParseDisplayName(this.ConnectionType().Current());
    }

    private ConnectionTopology GetConnectionMode()
    {
        return this.connectionMode;
    }

    private void SetConnectionMode(ConnectionTopology value)
    {
        this.connectionMode = value;
        this.ConnectionModeSelection().SetCurrent(TopologyLabels.ToLabel(this.connectionMode));
    }

    public void AddMembersChanged(MembersChangedHandler handler)
    {
        this.membersChanged += handler;
    }

    public void RemoveMembersChanged(MembersChangedHandler handler)
    {
        this.membersChanged -= handler;
    }

    public void AddSelectionChanged(ScrollChangedHandler handler)
    {
        this.selectionChanged += handler;
    }

    public void RemoveSelectionChanged(ScrollChangedHandler handler)
    {
        this.selectionChanged -= handler;
    }

    private void ConnectionMode_Changed(string value)
    {
        // The first UpdateAlias call, still under the old mode, reports whether the alias was
        // generated; if it was, the second call forces a new alias for the new mode, and otherwise
        // a typed alias stays. The field is written directly rather than through
        // SetConnectionMode, so the selection box is not written again while its own change is
        // being handled.
        bool aliasUpdated = this.UpdateAlias(false);
        this.connectionMode = TopologyLabels.ParseLabel(value);
        this.UpdateAlias(aliasUpdated);
    }

    private void HostName_Changed(string value)
    {
        this.UpdateAlias(false);
    }

    private void Port_Changed(int value)
    {
        this.UpdateAlias(false);
    }

    private void ConnectionType_Changed(string value)
    {
        // Visibility is adjusted first, which may clear the user, and only then is the alias
        // regenerated.
        this.UpdateVisibility();
        this.UpdateAlias(false);
    }

    private void AuthUser_Changed(string value)
    {
        this.UpdateAlias(false);
    }

    private void Password_Changed(string value)
    {
        this.UpdateState();
    }

    private void AuthSource_Changed(string value)
    {
        this.UpdateState();
    }

    private void ReplicaSetName_Changed(string value)
    {
        this.UpdateAlias(false);
    }

    private void UseTls_Changed(bool value)
    {
        this.UpdateVisibility();
    }

    private void PkcS12CertificateFile_Changed(string value)
    {
        this.UpdateVisibility();
    }

    private void Alias_Changed(string value)
    {
        this.UpdateState();
    }

    private void UseSshTunnel_Changed(bool value)
    {
        this.UpdateState();
    }

    private void SshHost_Changed(string value)
    {
        this.UpdateState();
    }

    private void SshPort_Changed(int value)
    {
        this.UpdateState();
    }

    private void SshUsername_Changed(string value)
    {
        this.UpdateState();
    }

    private void SshPassword_Changed(string value)
    {
        this.UpdateState();
    }

    private void UseSshKey_Changed(bool value)
    {
        this.UpdateState();
    }

    private void SshKeyFile_Changed(string value)
    {
        this.UpdateState();
    }

    private bool ReplicaMemberEqualSelectedId(ServerSettings replicaMember)
    {
        // Used with Find in EditReplicaSetMemberButton_OnExecute; its twin below applies the same
        // Id test for FindIndex in RemoveReplicaSetMemberButton_OnExecute.
        return replicaMember.Id() == this.selectedMember;
    }

    private bool ReplicaMemberIndexEqualSelectedId(ServerSettings replicaMember)
    {
        return replicaMember.Id() == this.selectedMember;
    }
}
