/*
 * Backs a connection settings form. Each form field is an observable value, and its change
 * handlers call UpdateState, UpdateAuthenticationState or UpdateApplicationName. These recompute
 * which fields are enabled, which commands are locked and the suggested title. CanRefresh loads a
 * ViewSettings object into the fields through LoadSettings and its helpers, and SaveSettings
 * writes the fields back into that same object in place, so a load must come before any save.
 * Secrets are kept in private strings while the visible field shows a fixed mask text. ResetStages
 * deactivates every field and drops both subscriber lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class ConnectionEditor : StatefulBase, IDatabaseView, IPageActions {
    /// <summary>
    /// Default makes CanRefresh build fresh settings from storage and regenerate the title.
    /// ReadOnly disables the identity fields and makes loading and saving skip the server, title,
    /// colour and item parts.
    /// </summary>
    private RequestedMode requestedMode;
    private TextObservable typeLabel;
    private readonly IEditorState connectCommand;
    private readonly IEditorState testCommand;
    private readonly TextObservable hostText;
    private readonly IntegerValue portNumber;
    private readonly TextObservable connectionTypeText;
    private readonly TextObservable userNameText;
    private readonly TextObservable passwordText;
    private TextObservable authMechanismText;
    private BoolSetting descriptionText;
    private BoolSetting secureFlag;
    private TextObservable readPreferenceText;
    private readonly TextObservable replicaSetText;
    private TextObservable authSourceText;
    private BoolSetting tlsEnabledFlag;
    private BoolSetting certFlag;
    private BoolSetting directConnectFlag;
    private TextObservable retryEnabledText;
    private IEditorState retryCommand;
    private IntegerValue timeoutValue;
    private readonly IntegerValue maxPoolValue;
    private ObservableValues seedHosts;
    private TextObservable replicaNameText;
    private ObservableValues replicaHostEntries;
    private readonly TextObservable authDatabaseText;
    private readonly ObservableValues connectionStringValue;
    private TextObservable applicationNameText;
    private BoolSetting commandLineFlag;
    private readonly ColorProperty colorValue;
    private TextObservable appNameText;
    private BoolSetting useSslFlag;
    private TextObservable tlsCaText;
    private IntegerValue heartbeatValue;
    private TextObservable certPathText;
    private readonly TextObservable certPasswordText;
    private BoolSetting useCertFlag;
    private TextObservable certKeyText;
    private readonly TextObservable extraOptionsText;
    private IEditorState exportCommand;
    private IEditorState importCommand;
    private IEditorState copyCommand;
    private IEditorState pasteCommand;
    private IEditorState browseCommand;
    /// <summary>
    /// Subscriber lists raised after SelectEntry and SetSelectedIndex. They are changed only
    /// through the compare-exchange loops further down and are set to null in ResetStages.
    /// </summary>
    private ClearHandler connectionChanged;
    private ResetHandler settingsChanged;
    private readonly IStorageService storage;
    private readonly IDocumentCollectionEditor collectionEditor;
    private readonly IConverterRegistry converters;
    private readonly ISettingsProvider settingsProvider;
    private readonly IRenameable2 renamer;
    private readonly IPageTextWriter textWriter;
    private readonly ISchemaLookup schemaLookup;
    /// <summary>
    /// The settings object that LoadSettings reads and SaveSettings mutates in place. CanRefresh
    /// assigns it only in Default mode, so in other modes it must already hold a value before a
    /// refresh, save, edition check or host validation.
    /// </summary>
    private ViewSettings settings;
    private string pendingUri;
    private IUserStore currentEntry;
    /// <summary>
    /// MergeSelectedSettings indexes element zero, so it throws if this list is empty.
    /// </summary>
    private readonly List<IUserStore> entries;
    /// <summary>
    /// Replica set members in editable form. LoadServers rebuilds the list only for replica sets,
    /// and SaveSettings turns it back into server entries. Its count feeds hasServer and the import
    /// and copy locks in UpdateState.
    /// </summary>
    private readonly List<ConnectionSettings6> replicaMembers;
    private ClusterType clusterType;
    /// <summary>
    /// Holds a member id as returned by GetId, not a list position; -1 means no selection.
    /// </summary>
    private int selectedIndex;
    /// <summary>
    /// The last title this class generated itself. UpdateApplicationName compares the current title
    /// with it to tell whether the user has typed a title of their own.
    /// </summary>
    private string lastApplicationName;
    /// <summary>
    /// Each of these four strings holds the real secret behind a masked field. The matching Get
    /// helper returns it while the field still shows the mask.
    /// </summary>
    private string replicaSetSecret;
    private string certPassword;
    private string extraOptions;
    private string password;
    /// <summary>
    /// The secure flag value the user last picked by hand. OnTypeLabelChanged restores it when
    /// leaving the SRV cluster type.
    /// </summary>
    private bool secureChosen;
    /// <summary>
    /// Set only while OnTypeLabelChanged changes the secure flag itself, so that OnSecureChanged
    /// does not record that change as a user choice.
    /// </summary>
    private bool updatingSecure;
    /// <summary>
    /// SaveSettings stores no highlight colour when the picked colour equals this value.
    /// </summary>
    private Color defaultColor = SystemColors.WindowText;
    /// <summary>
    /// Throws ArgumentNullException for each null dependency. The type label is created before
    /// SetClusterType because SetClusterType writes into it.
    /// </summary>
    public ConnectionEditor(IStorageService storage, IDocumentCollectionEditor collectionEditor, IConverterRegistry converters, ISettingsProvider settingsProvider, IRenameable2 renamer, IPageTextWriter textWriter, ISchemaLookup schemaLookup) {
        this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
        this.collectionEditor = collectionEditor ?? throw new ArgumentNullException(nameof(collectionEditor));
        this.converters = converters ?? throw new ArgumentNullException(nameof(converters));
        this.settingsProvider = settingsProvider ?? throw new ArgumentNullException(nameof(settingsProvider));
        this.renamer = renamer ?? throw new ArgumentNullException(nameof(renamer));
        this.textWriter = textWriter ?? throw new ArgumentNullException(nameof(textWriter));
        this.schemaLookup = schemaLookup ?? throw new ArgumentNullException(nameof(schemaLookup));
        replicaMembers = new List<ConnectionSettings6>();
        lastApplicationName = string.Empty;
        entries = new List<IUserStore>();
        pendingUri = string.Empty;
        selectedIndex = -1;
        connectCommand = new StateNotifier(new PageEndHandler(OnConnect));
        testCommand = new StateNotifier(new PageEndHandler(OnTest));
        SetTypeLabel(new TextObservable());
        SetClusterType(ClusterType.StandaloneHost);
        // The handler is attached after the first SetClusterType call. This keeps that initial
        // assignment away from OnTypeLabelChanged, whose UpdateApplicationName call reaches fields
        // that are not created until later in this constructor.
        TypeLabel().AddChangedHandler(new ValueChangedHandler<string>(OnTypeLabelChanged));
        hostText = new TextObservable();
        HostText().AddChangedHandler(new ValueChangedHandler<string>(OnHostChanged));
        // The port starts at 27017 rather than zero, so the port > 0 test in UpdateState holds
        // before anything is loaded.
        portNumber = new IntegerValue(27017);
        PortNumber().AddChangedHandler(new ValueChangedHandler<int>(OnPortChanged));
        authDatabaseText = new TextObservable();
        AuthDatabaseText().AddChangedHandler(new ValueChangedHandler<string>(OnAuthDatabaseChanged));
        connectionStringValue = new ObservableValues(string.Empty, GetDisplayModeLabels());
        connectionTypeText = new TextObservable();
        ConnectionTypeText().AddChangedHandler(new ValueChangedHandler<string>(OnConnectionTypeChanged));
        userNameText = new TextObservable();
        // The user name can become part of the generated title, so a change regenerates the title
        // unless the user has edited it.
        UserNameText().AddChangedHandler(new ValueChangedHandler<string>(delegate {
            UpdateApplicationName(false);
        }));
        passwordText = new TextObservable();
        // A password edit changes only validity and command locks, not the title.
        PasswordText().AddChangedHandler(new ValueChangedHandler<string>(delegate {
            UpdateState();
        }));
        SetAuthMechanismText(new TextObservable());
        AuthMechanismText().AddChangedHandler(new ValueChangedHandler<string>(OnAuthMechanismChanged));
        SetDescriptionText(new BoolSetting());
        SetTimeoutValue(new IntegerValue());
        maxPoolValue = new IntegerValue();
        // Choices come from ModeNames. LoadSettings converts the stored CacheMode into one of
        // these names, and SaveSettings converts it back.
        SetSeedHosts(new ObservableValues(ModeNames.GetDefaultName(), ModeNames.GetAllNames()));
        SetReplicaNameText(new TextObservable());
        ReplicaNameText().AddChangedHandler(new ValueChangedHandler<string>(OnReplicaNameChanged));
        SetReplicaHostEntries(new ObservableValues(string.Empty, GetDisplayModeLabels()));
        SetSecureFlag(new BoolSetting());
        SecureFlag().AddChangedHandler(new ValueChangedHandler<bool>(OnSecureChanged));
        SetReadPreferenceText(new TextObservable());
        ReadPreferenceText().AddChangedHandler(new ValueChangedHandler<string>(OnReadPreferenceChanged));
        replicaSetText = new TextObservable();
        SetAuthSourceText(new TextObservable());
        SetTlsEnabledFlag(new BoolSetting());
        SetCertFlag(new BoolSetting());
        SetDirectConnectFlag(new BoolSetting());
        SetRetryEnabledText(new TextObservable());
        SetRetryCommand(new StateNotifier(new PageEndHandler(OnRetry)));
        SetApplicationNameText(new TextObservable());
        ApplicationNameText().AddChangedHandler(new ValueChangedHandler<string>(OnApplicationNameChanged));
        SetCommandLineFlag(new BoolSetting());
        colorValue = new ColorProperty(defaultColor);
        SetAppNameText(new TextObservable());
        SetUseSslFlag(new BoolSetting());
        UseSslFlag().AddChangedHandler(new ValueChangedHandler<bool>(OnUseSslChanged));
        SetTlsCaText(new TextObservable());
        TlsCaText().AddChangedHandler(new ValueChangedHandler<string>(OnTlsCaChanged));
        SetHeartbeatValue(new IntegerValue());
        HeartbeatValue().AddChangedHandler(new ValueChangedHandler<int>(OnHeartbeatChanged));
        SetCertPathText(new TextObservable());
        CertPathText().AddChangedHandler(new ValueChangedHandler<string>(OnCertPathChanged));
        certPasswordText = new TextObservable();
        CertPasswordText().AddChangedHandler(new ValueChangedHandler<string>(OnCertPasswordChanged));
        SetUseCertFlag(new BoolSetting());
        UseCertFlag().AddChangedHandler(new ValueChangedHandler<bool>(delegate {
            UpdateState();
        }));
        SetCertKeyText(new TextObservable());
        CertKeyText().AddChangedHandler(new ValueChangedHandler<string>(OnCertKeyChanged));
        extraOptionsText = new TextObservable();
        SetExportCommand(new StateNotifier(new PageEndHandler(OnExport)));
        SetImportCommand(new StateNotifier(new PageEndHandler(OnImport)));
        SetCopyCommand(new StateNotifier(new PageEndHandler(OnCopy)));
        SetPasteCommand(new StateNotifier(new PageEndHandler(OnPaste)));
        // The browse command runs CopyConnectionString, which saves first and then copies.
        SetBrowseCommand(new StateNotifier(new PageEndHandler(CopyConnectionString)));
        // These are assigned directly, not through the Set helpers, so the masked fields are not
        // touched here.
        password = string.Empty;
        certPassword = string.Empty;
        replicaSetSecret = string.Empty;
    }
    /// <summary>
    /// Calls the base class first, then deactivates every field and command. Nulling both
    /// subscriber lists stops earlier listeners from hearing later selection changes.
    /// </summary>
    protected override void ResetStages() {
        base.ResetStages();
        ConnectCommand().Deactivate();
        TestCommand().Deactivate();
        TypeLabel().Deactivate();
        HostText().Deactivate();
        PortNumber().Deactivate();
        AuthDatabaseText().Deactivate();
        ConnectionStringValue().Deactivate();
        ConnectionTypeText().Deactivate();
        UserNameText().Deactivate();
        PasswordText().Deactivate();
        AuthMechanismText().Deactivate();
        DescriptionText().Deactivate();
        TimeoutValue().Deactivate();
        MaxPoolValue().Deactivate();
        SeedHosts().Deactivate();
        ReplicaNameText().Deactivate();
        ReplicaHostEntries().Deactivate();
        SecureFlag().Deactivate();
        ReadPreferenceText().Deactivate();
        ReplicaSetText().Deactivate();
        AuthSourceText().Deactivate();
        TlsEnabledFlag().Deactivate();
        CertFlag().Deactivate();
        DirectConnectFlag().Deactivate();
        RetryEnabledText().Deactivate();
        RetryCommand().Deactivate();
        ApplicationNameText().Deactivate();
        CommandLineFlag().Deactivate();
        ColorValue().Deactivate();
        AppNameText().Deactivate();
        UseSslFlag().Deactivate();
        TlsCaText().Deactivate();
        HeartbeatValue().Deactivate();
        CertPathText().Deactivate();
        CertPasswordText().Deactivate();
        UseCertFlag().Deactivate();
        CertKeyText().Deactivate();
        ExtraOptionsText().Deactivate();
        ExportCommand().Deactivate();
        ImportCommand().Deactivate();
        CopyCommand().Deactivate();
        PasteCommand().Deactivate();
        BrowseCommand().Deactivate();
        connectionChanged = null;
        settingsChanged = null;
    }
    /// <summary>
    /// Returns false when the provider is disabled or no feature phrase applies. Otherwise it hands
    /// the phrase to renamer.Rename and returns true. HasExtendedRules is consulted only when
    /// ProxyKind is none of the three roles tested first. For example, ClusterMonitor yields the
    /// replica set phrase, and HasExtendedRules is never reached.
    /// </summary>
    private bool CheckEditionLimit() {
        if (!settingsProvider.IsEnabled()) {
            return false;
        }
        var feature = string.Empty;
        if (settings.Options.ProxyKind == MongoRole.ClusterManager) {
            feature = "standalone server";
        } else if (settings.Options.ProxyKind == MongoRole.ClusterMonitor) {
            feature = "replica set";
        } else if (settings.Options.ProxyKind == MongoRole.ClusterAdmin) {
            feature = "SRV record";
        } else if (settings.Options.HasExtendedRules()) {
            feature = "server for sharding";
        }
        if (feature == string.Empty) {
            return false;
        }
        renamer.Rename(feature);
        return true;
    }
    /// <summary>
    /// Switches to Default mode before storing the text, so the refresh that NotifyIfReady can lead
    /// to will build fresh settings.
    /// </summary>
    public void SetPendingUri(string uri) {
        SetRequestedMode(RequestedMode.Default);
        pendingUri = uri;
        NotifyIfReady();
    }
    /// <summary>
    /// Starts from the first entry's connection and merges each later entry in list order. For
    /// three entries, entries 1 and 2 are merged into a copy built from entry 0.
    /// </summary>
    private ViewSettings MergeSelectedSettings() {
        var merged = new ViewSettings(entries[0].GetConnection());
        for (int index = 1, count = entries.Count; index < count; ++index) {
            merged.MergeFrom(entries[index].GetConnection());
        }
        return merged;
    }
    /// <summary>
    /// Loads the named entry into the fields without its title (loadTitle is false), so the current
    /// title stays. The settings field itself is not replaced.
    /// </summary>
    public void SelectEntry(string name) {
        IUserStore entry = storage.FindEntry(name);
        LoadSettings(entry.GetConnection(), false);
        // In read-only mode, or with no replica members, the selection becomes -1. Otherwise it
        // becomes the id of the first member that LoadServers built.
        selectedIndex = IsReadOnly() || replicaMembers.Count == 0 ? -1 : replicaMembers[0].GetId();
        connectionChanged?.Invoke();
        settingsChanged?.Invoke();
    }
    /// <summary>
    /// In Default mode, fresh settings come from storage and the title is regenerated with force,
    /// overriding any title loaded from the settings. Always reports true.
    /// </summary>
    protected override bool CanRefresh() {
        if (GetRequestedMode() == RequestedMode.Default) {
            settings = storage.CreateSettings();
        }
        LoadSettings(settings, true);
        if (GetRequestedMode() == RequestedMode.Default) {
            UpdateApplicationName(true);
        }
        return true;
    }
    /// <summary>
    /// Always runs UpdateState first. It returns true in read-only mode without touching the title.
    /// When not forced, it returns false and leaves the title alone if a generated title exists and
    /// the current one differs from it. For example, with last generated "db1:27017" and the user's
    /// "Prod", it returns false. Otherwise it writes a new title and returns true.
    /// </summary>
    private bool UpdateApplicationName(bool force) {
        UpdateState();
        if (IsReadOnly()) {
            return true;
        }
        if (!force && lastApplicationName != string.Empty && ApplicationNameText().GetValue() != lastApplicationName) {
            return false;
        }
        string name;
        switch (GetClusterType()) {
        case ClusterType.ReplicaSet:
            // When ReplicaNameText().HasText() is true, the title comes from the first member's
            // host, or the loopback address when the list is empty. Otherwise the replica name
            // value is used as it stands.
            if (ReplicaNameText().HasText()) {
                name = replicaMembers.Count == 0 ? "mongodb://127.0.0.1" : replicaMembers[0].GetHost();
            } else {
                name = ReplicaNameText().GetValue();
            }

            break;
        case ClusterType.StandaloneHost:
        case ClusterType.ShardRouter:
            // For host "db1" and port 27017 this gives "db1:27017".
            name = $@"{HostText().GetValue()}:{PortNumber().GetValue()}";
            // The user prefix is added only when the role requires credentials and
            // UserNameText().HasText() is false. With user "app" this gives "app@db1:27017".
            if (!(!RequiresCredentials() || UserNameText().HasText())) {
                name = $@"{UserNameText().GetValue()}@{name}";
            }
            break;
        case ClusterType.MongoSrv:
            // SRV titles use the text of the field backing the SRV fragment, with the same user
            // prefix rule as above.
            name = AuthDatabaseText().GetValue();
            if (!(!RequiresCredentials() || UserNameText().HasText())) {
                name = $@"{UserNameText().GetValue()}@{name}";
            }
            break;
        default:
            name = string.Empty;
            break;
        }
        ApplicationNameText().SetValue(name);
        // Remembering the written value lets later non-forced calls tell generated titles from
        // hand-typed ones.
        lastApplicationName = name;
        return true;
    }
    /// <summary>
    /// Fills the fields from source in a fixed order: authentication, security, timeouts, the
    /// primary entry's extra settings, and the enabled flag. Outside read-only mode it then sets
    /// colour, items and, if asked, the title. LoadServers runs last; it sets the cluster type and
    /// the replica member list.
    /// </summary>
    private void LoadSettings(ViewSettings source, bool loadTitle) {
        ConnectionSettings7 options = source.Options;
        DescriptionText().SetValue(source.Visible);
        LoadAuthentication(options);
        LoadSecurityOptions(options);
        TimeoutValue().SetValue(options.KeepAliveSeconds);
        MaxPoolValue().SetValue(options.SessionSeconds);
        SeedHosts().SetValue(ModeNames.ToModeName(options.CacheMode));
        UseSslFlag().SetValue(options.PrimaryEntry.ExtraFlag);
        TlsCaText().SetValue(options.PrimaryEntry.ExtraSettings.Username);
        HeartbeatValue().SetValue((int)options.PrimaryEntry.ExtraSettings.SshPort);
        // When ExtraFlag is false, the certificate fields are cleared so values from an earlier
        // load do not linger.
        if (options.PrimaryEntry.ExtraFlag) {
            CertPathText().SetValue(options.PrimaryEntry.ExtraSettings.Database);
            SetCertPassword(options.PrimaryEntry.ExtraSettings.AuthSource);
            UseCertFlag().SetValue(options.PrimaryEntry.ExtraSettings.UseTls);
            CertKeyText().SetValue(options.PrimaryEntry.ExtraSettings.Password);
            SetExtraOptions(options.PrimaryEntry.ExtraSettings.ReplicaSet);
        } else {
            CertPathText().SetValue(string.Empty);
            SetCertPassword(string.Empty);
            UseCertFlag().SetValue(false);
            CertKeyText().SetValue(string.Empty);
            SetExtraOptions(string.Empty);
        }
        CommandLineFlag().SetValue(source.Enabled);
        if (!IsReadOnly()) {
            // The colour is applied only when one is stored. Without one, whatever colour the
            // field already held stays.
            if (source.GetHighlightColor() is {} color) {
                ColorValue().SetValue(color);
            }
            // Joins the items with ", ". For example, ["a","b"] becomes "a, b", which SaveSettings
            // splits back on commas or semicolons and trims.
            var items = string.Empty;
            foreach (var item in source.GetItems()) {
                if (items != string.Empty) {
                    items += ", ";
                }
                items += item;
            }
            AppNameText().SetValue(items);
            if (loadTitle) {
                ApplicationNameText().SetValue(source.GetTitle());
            }
        }
        LoadServers(options);
    }
    /// <summary>
    /// Copies the security options one to one into their fields. The secret goes through
    /// SetReplicaSetSecret so the field shows the mask instead of the value.
    /// </summary>
    private void LoadSecurityOptions(ConnectionSettings7 options) {
        SecureFlag().SetValue(options.UseCredentials);
        ReadPreferenceText().SetValue(options.ClientId);
        SetReplicaSetSecret(options.Secret);
        AuthSourceText().SetValue(options.Token);
        TlsEnabledFlag().SetValue(options.UseSsl);
        CertFlag().SetValue(options.UseCompression);
        DirectConnectFlag().SetValue(options.ValidateCertificate);
        RetryEnabledText().SetValue(options.Label);
    }
    /// <summary>
    /// Without a proxy, the user name and password are cleared and the mechanism falls back to its
    /// plain default text. The password goes through SetPassword so it is masked.
    /// </summary>
    private void LoadAuthentication(ConnectionSettings7 options) {
        ConnectionTypeText().SetValue(MongoRoleNames.RoleToDisplayName(options.ProxyKind));
        if (options.HasProxy()) {
            UserNameText().SetValue(options.Endpoint);
            SetPassword(options.Directory);
            AuthMechanismText().SetValue(options.DefaultUser);
        } else {
            UserNameText().SetValue(string.Empty);
            SetPassword(string.Empty);
            AuthMechanismText().SetValue("mongodb");
        }
    }
    /// <summary>
    /// Resets the selection first, and in read-only mode returns before any host, mode or member
    /// field is touched. The second display-mode selector is reset to its default label and is
    /// overwritten only for SRV settings. An unknown connection mode throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void LoadServers(ConnectionSettings7 options) {
        selectedIndex = -1;
        if (IsReadOnly()) {
            return;
        }
        ReplicaHostEntries().SetValue(ModeNames2.ToLabel(options.GetScope()));
        ConnectionStringValue().SetValue(ModeNames2.ToLabel(DisplayMode.Default));
        HostText().SetValue(options.PrimaryEntry.GetHost());
        PortNumber().SetValue(options.PrimaryEntry.GetPort());
        switch (options.GetMode()) {
        case ConnectionMode.Standalone:
            SetClusterType(ClusterType.StandaloneHost);
            break;
        case ConnectionMode.ReplicaSet:
            SetClusterType(ClusterType.ReplicaSet);
            break;
        case ConnectionMode.ShardRouter:
            SetClusterType(ClusterType.ShardRouter);
            break;
        case ConnectionMode.Srv:
            SetClusterType(ClusterType.MongoSrv);
            AuthDatabaseText().SetValue(options.GetFragment());
            ConnectionStringValue().SetValue(ModeNames2.ToLabel(options.GetScope()));
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        // Members are rebuilt only for replica sets. Other types leave the list empty after this
        // Clear.
        replicaMembers.Clear();
        if (GetClusterType() != ClusterType.ReplicaSet) {
            return;
        }
        foreach (var server in options.GetItems()) {
            replicaMembers.Add(ToReplicaMember(server));
        }
        // The first member's id becomes the selection; with no members it stays -1.
        if (replicaMembers.Count != 0) {
            selectedIndex = replicaMembers[0].GetId();
        }
        ReplicaNameText().SetValue(options.GetFilter());
    }
    /// <summary>
    /// Field-by-field copy from a stored server entry into the editable member type; ToServerEntry
    /// does the reverse. The two must change together when a field is added, or values will be lost
    /// on a load-save round trip.
    /// </summary>
    private static ConnectionSettings6 ToReplicaMember(ConnectionSettings5 server) {
        var member = new ConnectionSettings6();
        member.SetHost(server.GetHost());
        member.SetPort(server.GetPort());
        member.SetUseSsh(server.ExtraFlag);
        member.SetUsername(server.ExtraSettings.Username);
        member.SetSshPort((int)server.ExtraSettings.SshPort);
        member.SetDatabase(server.ExtraSettings.Database);
        member.SetAuthSource(server.ExtraSettings.AuthSource);
        member.SetUseTls(server.ExtraSettings.UseTls);
        member.SetPassword(server.ExtraSettings.Password);
        member.SetReplicaSet(server.ExtraSettings.ReplicaSet);
        return member;
    }
    /// <summary>
    /// Writes the fields back into the existing settings object. Secrets come from the Get helpers,
    /// so a field still showing the mask saves the stored secret. Without required credentials,
    /// Endpoint and Directory are cleared while DefaultUser keeps its previous value.
    /// </summary>
    private void SaveSettings() {
        ConnectionSettings7 options = settings.Options;
        settings.Visible = DescriptionText().GetValue();
        options.ProxyKind = GetRole();
        if (RequiresCredentials()) {
            options.Endpoint = UserNameText().GetValue();
            options.Directory = GetPassword();
            options.DefaultUser = AuthMechanismText().GetValue();
        } else {
            options.Endpoint = string.Empty;
            options.Directory = string.Empty;
        }
        options.UseCredentials = SecureFlag().GetValue();
        options.ClientId = ReadPreferenceText().GetValue();
        options.Secret = GetReplicaSetSecret();
        options.Token = AuthSourceText().GetValue();
        options.UseSsl = TlsEnabledFlag().GetValue();
        options.UseCompression = CertFlag().GetValue();
        options.ValidateCertificate = DirectConnectFlag().GetValue();
        options.Label = RetryEnabledText().GetValue();
        options.KeepAliveSeconds = TimeoutValue().GetValue();
        options.SessionSeconds = MaxPoolValue().GetValue();
        options.CacheMode = ModeNames.FromModeName(SeedHosts().GetValue());
        options.PrimaryEntry.ExtraFlag = UseSslFlag().GetValue();
        // With the flag set, the extra host text is trimmed before storing. With it cleared,
        // Username, SshPort and ReplicaSet keep their previous values; only the certificate path,
        // password, key and the UseTls flag are reset.
        if (UseSslFlag().GetValue()) {
            options.PrimaryEntry.ExtraSettings.Username = TlsCaText().GetValue().Trim();
            options.PrimaryEntry.ExtraSettings.SshPort = (uint)HeartbeatValue().GetValue();
            options.PrimaryEntry.ExtraSettings.Database = CertPathText().GetValue();
            options.PrimaryEntry.ExtraSettings.UseTls = UseCertFlag().GetValue();
            // Exactly one of the certificate password and the key is stored, chosen by
            // UseCertFlag. The other is written as empty. ReplicaSet is updated only in the key
            // branch.
            if (!UseCertFlag().GetValue()) {
                options.PrimaryEntry.ExtraSettings.AuthSource = GetCertPassword();
                options.PrimaryEntry.ExtraSettings.Password = string.Empty;
            } else {
                options.PrimaryEntry.ExtraSettings.AuthSource = string.Empty;
                options.PrimaryEntry.ExtraSettings.Password = CertKeyText().GetValue();
                options.PrimaryEntry.ExtraSettings.ReplicaSet = GetExtraOptions();
            }
        } else {
            options.PrimaryEntry.ExtraSettings.Database = string.Empty;
            options.PrimaryEntry.ExtraSettings.AuthSource = string.Empty;
            options.PrimaryEntry.ExtraSettings.UseTls = false;
            options.PrimaryEntry.ExtraSettings.Password = string.Empty;
        }
        settings.Enabled = CommandLineFlag().GetValue();
        // In read-only mode, host, port, title, colour, items and the server layout stay as they
        // were.
        if (IsReadOnly()) {
            return;
        }
        options.PrimaryEntry.SetHost(HostText().GetValue().Trim());
        options.PrimaryEntry.SetPort(PortNumber().GetValue());
        settings.SetTitle(ApplicationNameText().GetValue());
        // No highlight colour is stored when the field is empty or holds the default colour. For
        // example, picking the default window text colour saves null.
        settings.SetHighlightColor(ColorValue().IsEmpty() || ColorValue().GetValue() == defaultColor ? default(Color?) : ColorValue().GetValue());
        settings.GetItems().Clear();
        // Splits on commas or semicolons and drops empty pieces. "a; b,,c" gives "a", " b", "c",
        // which are trimmed before storing. The prefix is set only when exactly one piece results:
        // "a" sets prefix "a", while three pieces set it empty.
        var items = AppNameText().GetValue().Split(",;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        foreach (var item in items) {
            settings.GetItems().Add(item.Trim());
        }
        settings.Options.SetPrefix(items.Length == 1 ? items[0] : string.Empty);
        // Items and filter are cleared before the mode switch, so only the replica set branch
        // stores members and a filter. An unknown cluster type throws.
        options.GetItems().Clear();
        options.SetFilter(string.Empty);
        switch (GetClusterType()) {
        case ClusterType.StandaloneHost:
            options.SetMode(ConnectionMode.Standalone);
            break;
        case ClusterType.ReplicaSet:
            options.SetMode(ConnectionMode.ReplicaSet);
            foreach (var member in replicaMembers) {
                options.GetItems().Add(ToServerEntry(member));
            }
            options.SetFilter(ReplicaNameText().GetValue());
            options.SetScope(ModeNames2.ParseLabel(ReplicaHostEntries().GetValue()));
            break;
        case ClusterType.ShardRouter:
            options.SetMode(ConnectionMode.ShardRouter);
            break;
        case ClusterType.MongoSrv:
            options.SetMode(ConnectionMode.Srv);
            options.SetFragment(AuthDatabaseText().GetValue());
            options.SetScope(ModeNames2.ParseLabel(ConnectionStringValue().GetValue()));
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        // Both the host and the extra host text are added to the recent host list that ServerNames
        // returns.
        storage.Host().AddRecentHost(HostText().GetValue().Trim());
        storage.Host().AddRecentHost(TlsCaText().GetValue().Trim());
    }
    private static ConnectionSettings5 ToServerEntry(ConnectionSettings6 member) {
        var server = new ConnectionSettings5();
        server.SetHost(member.GetHost());
        server.SetPort(member.GetPort());
        server.ExtraFlag = member.GetUseSsh();
        server.ExtraSettings.Username = member.GetUsername();
        server.ExtraSettings.SshPort = (uint)member.GetSshPort();
        server.ExtraSettings.Database = member.GetDatabase();
        server.ExtraSettings.AuthSource = member.GetAuthSource();
        server.ExtraSettings.UseTls = member.GetUseTls();
        server.ExtraSettings.Password = member.GetPassword();
        server.ExtraSettings.ReplicaSet = member.GetReplicaSet();
        return server;
    }
    /// <summary>
    /// Returns false only when the user cancels. For standalone or router types, it asks through
    /// schemaLookup when UseSslFlag is locked, the extra host equals the host ignoring case, and
    /// the host is not a placeholder. Yes rewrites the host to the loopback address in both the
    /// field and the settings. Any other answer continues unchanged. Replica sets and read-only
    /// mode always pass.
    /// </summary>
    private bool ValidateTunnelHost() {
        if (IsReadOnly()) {
            return true;
        }
        switch (GetClusterType()) {
        case ClusterType.StandaloneHost:
        case ClusterType.ShardRouter:
            if (UseSslFlag().IsLocked() && string.Equals(TlsCaText().GetValue(), HostText().GetValue(), StringComparison.OrdinalIgnoreCase) && !PlaceholderChecker.IsPlaceholderValue(HostText().GetValue())) {
                switch (schemaLookup.ResolveState("MongoDB client")) {
                case CloseChoice.Yes:
                    HostText().SetValue("127.0.0.1");
                    settings.Options.PrimaryEntry.SetHost("127.0.0.1");
                    break;
                case CloseChoice.Cancel:
                    return false;
                }
            }
            break;
        case ClusterType.MongoSrv:
            break;
        }
        return true;
    }
    /// <summary>
    /// Saves first so the URL reflects the current fields, which also overwrites the settings
    /// object. Clipboard.SetText needs an STA thread, as Windows Forms UI threads are.
    /// </summary>
    private void CopyConnectionString() {
        SaveSettings();
        Clipboard.SetText(settings.Options.BuildUrl(ProductVersion.Version4_2, false));
        textWriter.ShowMessage("The connection string has been copied to the clipboard.", "MongoDB configuration", "Copy");
    }
    /// <summary>
    /// Enables or clears the credential fields by role, and enables the security fields by the
    /// secure flag. It then pins or frees the mechanism text by role and finishes with UpdateState.
    /// ClusterAdmin is not a credential role, so choosing it clears the user name and password.
    /// </summary>
    private void UpdateAuthenticationState() {
        UserNameText().SetEnabled(RequiresCredentials());
        PasswordText().SetEnabled(RequiresCredentials());
        if (!RequiresCredentials()) {
            UserNameText().SetValue(string.Empty);
            SetPassword(string.Empty);
        }
        ReadPreferenceText().SetEnabled(SecureFlag().GetValue());
        ReplicaSetText().SetEnabled(SecureFlag().GetValue());
        AuthSourceText().SetEnabled(SecureFlag().GetValue());
        TlsEnabledFlag().SetEnabled(SecureFlag().GetValue());
        CertFlag().SetEnabled(SecureFlag().GetValue());
        DirectConnectFlag().SetEnabled(SecureFlag().GetValue());
        // Retry fields are enabled only for ClusterAdmin with the secure flag set. The
        // non-short-circuit & gives the same result as && on these bools.
        var retryAllowed = GetRole() == MongoRole.ClusterAdmin;
        RetryEnabledText().SetEnabled(SecureFlag().GetValue() & retryAllowed);
        // The retry lock also depends on ReadPreferenceText().HasText() being false, which is why
        // OnReadPreferenceChanged reruns this method.
        RetryCommand().SetLocked(SecureFlag().GetValue() & retryAllowed && !ReadPreferenceText().HasText());
        switch (GetRole()) {
        // None pins the plain default mechanism. Read, ReadWrite and DbAdmin leave the mechanism
        // editable but drop the srv variant. The cluster roles and Root force the srv variant. Any
        // other role throws.
        case MongoRole.None:
            AuthMechanismText().SetEnabled(false);
            AuthMechanismText().SetValue("mongodb");
            break;
        case MongoRole.Read:
        case MongoRole.ReadWrite:
        case MongoRole.DbAdmin:
            if (AuthMechanismText().GetValue() == "mongodb+srv") {
                AuthMechanismText().SetValue("mongodb");
            }
            AuthMechanismText().SetEnabled(true);
            break;
        case MongoRole.ClusterMonitor:
        case MongoRole.ClusterManager:
        case MongoRole.ClusterAdmin:
        case MongoRole.Root:
            AuthMechanismText().SetValue("mongodb+srv");
            AuthMechanismText().SetEnabled(false);
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        UpdateState();
    }
    /// <summary>
    /// Recomputes the enabled flags and command locks from the current field values; every change
    /// handler ends up here. Read-only mode disables the identity fields, the title and the colour.
    /// </summary>
    private void UpdateState() {
        TypeLabel().SetEnabled(!IsReadOnly());
        PortNumber().SetEnabled(!IsReadOnly());
        HostText().SetEnabled(!IsReadOnly());
        AppNameText().SetEnabled(!IsReadOnly());
        ApplicationNameText().SetEnabled(!IsReadOnly());
        ColorValue().SetEnabled(!IsReadOnly());
        BrowseCommand().SetLocked(!IsReadOnly());
        // For tlsReady, UseSslFlag must be set, the heartbeat must be above zero, and HasText must
        // be false for the extra host and certificate path. HasText must also be false for the key
        // when UseCertFlag is set, or for the certificate password when it is not.
        var tlsReady = UseSslFlag().GetValue() && !TlsCaText().HasText() && HeartbeatValue().GetValue() > 0 && !CertPathText().HasText() && (UseCertFlag().GetValue() && !CertKeyText().HasText() || !UseCertFlag().GetValue() && !CertPasswordText().HasText());
        bool hasServer;
        switch (GetClusterType()) {
        case ClusterType.StandaloneHost:
        case ClusterType.ShardRouter:
            // For a standalone host or router, hasServer needs HasText false on the host and a
            // positive port. Replica sets need at least one member; SRV needs HasText false on the
            // fragment field.
            hasServer = !HostText().HasText() && PortNumber().GetValue() > 0;
            break;
        case ClusterType.ReplicaSet:
            hasServer = replicaMembers.Count != 0;
            // The import and copy locks are updated only in the replica set branch, so other
            // cluster types leave them as last set.
            ImportCommand().SetLocked(replicaMembers.Count != 0);
            CopyCommand().SetLocked(replicaMembers.Count != 0);
            break;
        case ClusterType.MongoSrv:
            hasServer = !AuthDatabaseText().HasText();
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        ConnectionStringValue().SetEnabled(!IsReadOnly() && GetClusterType() == ClusterType.MongoSrv);
        var valid = true;
        // Validity checks run only for non-replica types; replica sets always count as valid.
        // Credential rules apply only to roles that require them, and the password rule only to
        // ClusterManager.
        if (GetClusterType() != ClusterType.ReplicaSet) {
            if (RequiresCredentials()) {
                if (UserNameText().HasText() || AuthMechanismText().HasText()) {
                    valid = false;
                }
                if (RequiresPassword() && PasswordText().HasText()) {
                    valid = false;
                }
            }
            if (UseSslFlag().GetValue() && !tlsReady) {
                valid = false;
            }
        }
        TlsCaText().SetEnabled(UseSslFlag().GetValue());
        HeartbeatValue().SetEnabled(UseSslFlag().GetValue());
        CertPathText().SetEnabled(UseSslFlag().GetValue());
        CertPasswordText().SetEnabled(UseSslFlag().GetValue() && !UseCertFlag().GetValue());
        UseCertFlag().SetEnabled(UseSslFlag().GetValue());
        CertKeyText().SetEnabled(UseSslFlag().GetValue() && UseCertFlag().GetValue());
        // The extra options field follows the key field's lock state, not its enabled state.
        ExtraOptionsText().SetEnabled(CertKeyText().IsLocked());
        TestCommand().SetLocked(tlsReady);
        // Connect needs all three of: not read-only, valid and hasServer. Save is locked when
        // valid and either hasServer with HasText false on the title, or read-only mode. So a
        // valid read-only form locks Save whatever hasServer is.
        ConnectCommand().SetLocked(!IsReadOnly() & valid & hasServer);
        SaveCommand().SetLocked(valid && (hasServer && !ApplicationNameText().HasText() || IsReadOnly()));
    }
    public RequestedMode GetRequestedMode() {
        return requestedMode;
    }
    private void SetRequestedMode(RequestedMode mode) {
        requestedMode = mode;
    }
    private bool IsReadOnly() {
        return GetRequestedMode() == RequestedMode.ReadOnly;
    }
    public bool IsSessionActive() {
        return storage.Host().IsConnected();
    }
    public TextObservable TypeLabel() {
        return typeLabel;
    }
    public void SetTypeLabel(TextObservable value) {
        typeLabel = value;
    }
    public IEnumerable<string> SchemeNames() {
        return ServerModeConverter.GetServerModeNames();
    }
    public IEnumerable<string> AuthModes() {
        return MongoRoleNames.GetAllDisplayNames();
    }
    public IEditorState ConnectCommand() {
        return connectCommand;
    }
    public IEditorState TestCommand() {
        return testCommand;
    }
    public IEnumerable<string> DatabaseNames() {
        return storage.Items2().Where(entry => !entry.GetConnection().GetCollapsed()).Select(entry => entry.GetName());
    }
    public TextObservable HostText() {
        return hostText;
    }
    public IntegerValue PortNumber() {
        return portNumber;
    }
    public TextObservable ConnectionTypeText() {
        return connectionTypeText;
    }
    public TextObservable UserNameText() {
        return userNameText;
    }
    public TextObservable PasswordText() {
        return passwordText;
    }
    /// <summary>
    /// Returns the typed text unless it equals the mask, in which case it returns the stored
    /// secret. For example, after loading "abc" the field shows the mask; left alone, it yields
    /// "abc", while typing "xyz" yields "xyz".
    /// </summary>
    private string GetPassword() {
        if (PasswordText().GetValue() != "MongoDB") {
            return PasswordText().GetValue();
        }
        return password;
    }
    /// <summary>
    /// An empty value shows an empty field; any other value shows only the mask.
    /// </summary>
    private void SetPassword(string value) {
        password = value;
        PasswordText().SetValue(value == string.Empty ? string.Empty : "MongoDB");
    }
    public TextObservable AuthMechanismText() {
        return authMechanismText;
    }
    private void SetAuthMechanismText(TextObservable value) {
        authMechanismText = value;
    }
    public BoolSetting DescriptionText() {
        return descriptionText;
    }
    private void SetDescriptionText(BoolSetting value) {
        descriptionText = value;
    }
    public BoolSetting SecureFlag() {
        return secureFlag;
    }
    private void SetSecureFlag(BoolSetting value) {
        secureFlag = value;
    }
    public TextObservable ReadPreferenceText() {
        return readPreferenceText;
    }
    private void SetReadPreferenceText(TextObservable value) {
        readPreferenceText = value;
    }
    public TextObservable ReplicaSetText() {
        return replicaSetText;
    }
    /// <summary>
    /// Same mask rule as GetPassword, for the replica set secret.
    /// </summary>
    private string GetReplicaSetSecret() {
        if (ReplicaSetText().GetValue() != "MongoDB") {
            return ReplicaSetText().GetValue();
        }
        return replicaSetSecret;
    }
    private void SetReplicaSetSecret(string value) {
        replicaSetSecret = value;
        ReplicaSetText().SetValue(value == string.Empty ? string.Empty : "MongoDB");
    }
    public TextObservable AuthSourceText() {
        return authSourceText;
    }
    private void SetAuthSourceText(TextObservable value) {
        authSourceText = value;
    }
    public BoolSetting TlsEnabledFlag() {
        return tlsEnabledFlag;
    }
    private void SetTlsEnabledFlag(BoolSetting value) {
        tlsEnabledFlag = value;
    }
    public BoolSetting CertFlag() {
        return certFlag;
    }
    private void SetCertFlag(BoolSetting value) {
        certFlag = value;
    }
    public BoolSetting DirectConnectFlag() {
        return directConnectFlag;
    }
    private void SetDirectConnectFlag(BoolSetting value) {
        directConnectFlag = value;
    }
    public TextObservable RetryEnabledText() {
        return retryEnabledText;
    }
    private void SetRetryEnabledText(TextObservable value) {
        retryEnabledText = value;
    }
    public IEditorState RetryCommand() {
        return retryCommand;
    }
    private void SetRetryCommand(IEditorState value) {
        retryCommand = value;
    }
    public IntegerValue TimeoutValue() {
        return timeoutValue;
    }
    private void SetTimeoutValue(IntegerValue value) {
        timeoutValue = value;
    }
    public IntegerValue MaxPoolValue() {
        return maxPoolValue;
    }
    public ObservableValues SeedHosts() {
        return seedHosts;
    }
    private void SetSeedHosts(ObservableValues value) {
        seedHosts = value;
    }
    public TextObservable ReplicaNameText() {
        return replicaNameText;
    }
    private void SetReplicaNameText(TextObservable value) {
        replicaNameText = value;
    }
    public ObservableValues ReplicaHostEntries() {
        return replicaHostEntries;
    }
    private void SetReplicaHostEntries(ObservableValues value) {
        replicaHostEntries = value;
    }
    /// <summary>
    /// An iterator, so the six labels are produced again on each enumeration, in this fixed order
    /// with Default first.
    /// </summary>
    private IEnumerable<string> GetDisplayModeLabels() {
        yield return ModeNames2.ToLabel(DisplayMode.Default);
        yield return ModeNames2.ToLabel(DisplayMode.Primary);
        yield return ModeNames2.ToLabel(DisplayMode.PrimaryPreferred);
        yield return ModeNames2.ToLabel(DisplayMode.Secondary);
        yield return ModeNames2.ToLabel(DisplayMode.SecondaryPreferred);
        yield return ModeNames2.ToLabel(DisplayMode.Nearest);
    }
    public TextObservable AuthDatabaseText() {
        return authDatabaseText;
    }
    public ObservableValues ConnectionStringValue() {
        return connectionStringValue;
    }
    public TextObservable ApplicationNameText() {
        return applicationNameText;
    }
    private void SetApplicationNameText(TextObservable value) {
        applicationNameText = value;
    }
    public BoolSetting CommandLineFlag() {
        return commandLineFlag;
    }
    private void SetCommandLineFlag(BoolSetting value) {
        commandLineFlag = value;
    }
    public ColorProperty ColorValue() {
        return colorValue;
    }
    public TextObservable AppNameText() {
        return appNameText;
    }
    private void SetAppNameText(TextObservable value) {
        appNameText = value;
    }
    /// <summary>
    /// Returns the recent hosts that SaveSettings adds to.
    /// </summary>
    public IEnumerable<string> ServerNames() {
        return storage.Host().GetRecentHosts();
    }
    public BoolSetting UseSslFlag() {
        return useSslFlag;
    }
    private void SetUseSslFlag(BoolSetting value) {
        useSslFlag = value;
    }
    public TextObservable TlsCaText() {
        return tlsCaText;
    }
    private void SetTlsCaText(TextObservable value) {
        tlsCaText = value;
    }
    public IntegerValue HeartbeatValue() {
        return heartbeatValue;
    }
    private void SetHeartbeatValue(IntegerValue value) {
        heartbeatValue = value;
    }
    public TextObservable CertPathText() {
        return certPathText;
    }
    private void SetCertPathText(TextObservable value) {
        certPathText = value;
    }
    public TextObservable CertPasswordText() {
        return certPasswordText;
    }
    /// <summary>
    /// Same mask rule as GetPassword, for the certificate password.
    /// </summary>
    private string GetCertPassword() {
        if (CertPasswordText().GetValue() != "MongoDB") {
            return CertPasswordText().GetValue();
        }
        return certPassword;
    }
    private void SetCertPassword(string value) {
        certPassword = value;
        CertPasswordText().SetValue(value == string.Empty ? string.Empty : "MongoDB");
    }
    public BoolSetting UseCertFlag() {
        return useCertFlag;
    }
    private void SetUseCertFlag(BoolSetting value) {
        useCertFlag = value;
    }
    public TextObservable CertKeyText() {
        return certKeyText;
    }
    private void SetCertKeyText(TextObservable value) {
        certKeyText = value;
    }
    public TextObservable ExtraOptionsText() {
        return extraOptionsText;
    }
    /// <summary>
    /// Same mask rule as GetPassword, for the extra options text that SaveSettings stores under
    /// ReplicaSet.
    /// </summary>
    private string GetExtraOptions() {
        if (ExtraOptionsText().GetValue() != "MongoDB") {
            return ExtraOptionsText().GetValue();
        }
        return extraOptions;
    }
    private void SetExtraOptions(string value) {
        extraOptions = value;
        ExtraOptionsText().SetValue(value == string.Empty ? string.Empty : "MongoDB");
    }
    /// <summary>
    /// Returns a copy, so callers cannot add or remove members through it.
    /// </summary>
    public ConnectionSettings6[] ReplicaMemberArray() {
        return replicaMembers.ToArray();
    }
    public IEditorState ExportCommand() {
        return exportCommand;
    }
    private void SetExportCommand(IEditorState value) {
        exportCommand = value;
    }
    public IEditorState ImportCommand() {
        return importCommand;
    }
    private void SetImportCommand(IEditorState value) {
        importCommand = value;
    }
    public IEditorState CopyCommand() {
        return copyCommand;
    }
    private void SetCopyCommand(IEditorState value) {
        copyCommand = value;
    }
    public IEditorState PasteCommand() {
        return pasteCommand;
    }
    private void SetPasteCommand(IEditorState value) {
        pasteCommand = value;
    }
    public IEditorState BrowseCommand() {
        return browseCommand;
    }
    private void SetBrowseCommand(IEditorState value) {
        browseCommand = value;
    }
    public int SelectedIndex() {
        return selectedIndex;
    }
    /// <summary>
    /// Stores a member id, notifies settings subscribers, then recomputes locks.
    /// </summary>
    public void SetSelectedIndex(int index) {
        selectedIndex = index;
        settingsChanged?.Invoke();
        UpdateState();
    }
    /// <summary>
    /// Of the roles handled in UpdateAuthenticationState, only None and ClusterAdmin are absent
    /// here.
    /// </summary>
    private bool RequiresCredentials() {
        return GetRole() == MongoRole.Read || GetRole() == MongoRole.ReadWrite || GetRole() == MongoRole.DbAdmin || GetRole() == MongoRole.ClusterMonitor || GetRole() == MongoRole.ClusterManager || GetRole() == MongoRole.Root;
    }
    private bool RequiresPassword() {
        return GetRole() == MongoRole.ClusterManager;
    }
    /// <summary>
    /// Parses the connection type display text on every call, so role-based rules always follow the
    /// current text.
    /// </summary>
    private MongoRole GetRole() {
        return MongoRoleNames.ParseDisplayRoleName(ConnectionTypeText().GetValue());
    }
    private ClusterType GetClusterType() {
        return clusterType;
    }
    /// <summary>
    /// Also writes the config string into the type label. Once the label's handler is attached,
    /// that write reaches OnTypeLabelChanged, which parses the label back.
    /// </summary>
    private void SetClusterType(ClusterType type) {
        clusterType = type;
        TypeLabel().SetValue(ServerModeConverter.ToConfigString(clusterType));
    }
    /// <summary>
    /// Lock-free subscribe. It combines the handler with the current list and installs the result
    /// only if the field still holds the list it read; otherwise it retries with the newer list.
    /// </summary>
    public void AddConnectionChanged(ClearHandler handler) {
        ClearHandler current = connectionChanged, previous;
        do {
            previous = current;
            ClearHandler combined = (ClearHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref connectionChanged, combined, previous);
        } while (current != previous);
    }
    /// <summary>
    /// Lock-free unsubscribe with the same retry loop. Delegate.Remove yields null once the last
    /// handler is gone.
    /// </summary>
    public void RemoveConnectionChanged(ClearHandler handler) {
        ClearHandler current = connectionChanged, previous;
        do {
            previous = current;
            ClearHandler remaining = (ClearHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref connectionChanged, remaining, previous);
        } while (current != previous);
    }
    public void AddSettingsChanged(ResetHandler handler) {
        ResetHandler current = settingsChanged, previous;
        do {
            previous = current;
            ResetHandler combined = (ResetHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref settingsChanged, combined, previous);
        } while (current != previous);
    }
    public void RemoveSettingsChanged(ResetHandler handler) {
        ResetHandler current = settingsChanged, previous;
        do {
            previous = current;
            ResetHandler remaining = (ResetHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref settingsChanged, remaining, previous);
        } while (current != previous);
    }
    /// <summary>
    /// The first call runs under the old type and returns true unless the user edited the title.
    /// That result forces the second call, so generated titles follow the new type while typed ones
    /// stay. The field is assigned directly rather than through SetClusterType to avoid writing the
    /// label again.
    /// </summary>
    private void OnTypeLabelChanged(string value) {
        var force = UpdateApplicationName(false);
        clusterType = ServerModeConverter.ParseServerMode(value);
        UpdateApplicationName(force);
        updatingSecure = true;
        // SRV always sets the secure flag; other types restore the user's last choice. For
        // example, unchecked, then SRV, then standalone ends unchecked again.
        SecureFlag().SetValue(clusterType == ClusterType.MongoSrv || secureChosen);
        updatingSecure = false;
    }
    private void OnHostChanged(string value) {
        UpdateApplicationName(false);
    }
    private void OnPortChanged(int value) {
        UpdateApplicationName(false);
    }
    private void OnAuthDatabaseChanged(string value) {
        UpdateApplicationName(false);
    }
    /// <summary>
    /// The authentication state runs first because it can clear the user name, which the title then
    /// reflects.
    /// </summary>
    private void OnConnectionTypeChanged(string value) {
        UpdateAuthenticationState();
        UpdateApplicationName(false);
    }
    private void OnAuthMechanismChanged(string value) {
        UpdateState();
    }
    private void OnReplicaNameChanged(string value) {
        UpdateApplicationName(false);
    }
    /// <summary>
    /// Records the value as the user's choice only when OnTypeLabelChanged is not the one setting
    /// it.
    /// </summary>
    private void OnSecureChanged(bool value) {
        if (!updatingSecure) {
            secureChosen = value;
        }
        UpdateAuthenticationState();
    }
    private void OnReadPreferenceChanged(string value) {
        UpdateAuthenticationState();
    }
    private void OnApplicationNameChanged(string value) {
        UpdateState();
    }
    private void OnUseSslChanged(bool value) {
        UpdateState();
    }
    private void OnTlsCaChanged(string value) {
        UpdateState();
    }
    private void OnHeartbeatChanged(int value) {
        UpdateState();
    }
    private void OnCertPathChanged(string value) {
        UpdateState();
    }
    private void OnCertPasswordChanged(string value) {
        UpdateState();
    }
    private void OnCertKeyChanged(string value) {
        UpdateState();
    }
    /// <summary>
    /// Members are matched by id against selectedIndex, not by list position.
    /// </summary>
    private bool IsSelectedMember(ConnectionSettings6 member) {
        return member.GetId() == selectedIndex;
    }
    private bool MatchesSelectedIndex(ConnectionSettings6 member) {
        return member.GetId() == selectedIndex;
    }
}
