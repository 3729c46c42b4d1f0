/*
 * Drives a connection-properties editor. It keeps one observable model per field, copies a
 * ConnectionProfile into those models (LoadProfile) and writes them back (SaveProfile), and tracks
 * replica set members in a local list. Value-changed handlers attached in the constructor call
 * UpdateAlias, UpdateAuthenticationControls or UpdateControlStates, which regenerate the alias and
 * enable or disable fields and commands. Secret fields show PasswordMask while the real text is
 * kept in private strings. Start runs OnStarting, which loads the profile and builds the alias;
 * Pause saves, validates, stores or selects the entry, then calls Stop.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

internal class ConnectionPropertiesModel : ObservableModelBase, IPropertyEditor, IGroupedItems
{
    private ColorBrush authDatabaseModel;

    private IDocument testConnectionCommand;

    private IDocument testSshTunnelCommand;

    private ColorBrush topologyModel;

    private IntValue portModel;

    private ColorBrush hostModel;

    private ColorBrush authMechanismModel;

    private ColorBrush userNameModel;

    private readonly ColorBrush passwordModel;

    private BoolSetting enabledModel;

    private BoolSetting useSslModel;

    private ColorBrush pemKeyFileModel;

    private readonly ColorBrush pemKeyPasswordModel;

    private ColorBrush caFileModel;

    private BoolSetting allowInvalidCertificatesModel;

    private ColorBrush subjectModel;

    private IDocument loadSubjectCommand;

    private IntValue connectTimeoutModel;

    private readonly IntValue maxIdleTimeModel;

    private ColorBrush replicaSetNameModel;

    private ColorBrush readPreferenceModel;

    private readonly ColorBrush databaseNameModel;

    private ColorBrush aliasModel;

    private BoolSetting favoriteModel;

    private readonly ColorValue colorModel;

    private ColorBrush labelsModel;

    private BoolSetting useSshModel;

    private ColorBrush sshHostModel;

    private IntValue sshPortModel;

    private ColorBrush sshUserModel;

    private readonly ColorBrush sshPasswordModel;

    private BoolSetting usePrivateKeyModel;

    private ColorBrush privateKeyFileModel;

    private readonly ColorBrush passphraseModel;

    private IDocument addMemberCommand;

    private IDocument editMemberCommand;

    private IDocument removeMemberCommand;

    private IDocument importConnectionStringCommand;

    private IDocument copyConnectionStringCommand;

    /// <summary>
    /// True after Apply has targeted an existing server. Pause then stores the profile against
    /// editedEntity, and ValidateProfile skips the duplicate-name check.
    /// </summary>
    private bool isEdit;

    private IServer editedEntity;

    /// <summary>
    /// Both events are raised without a null check in several places, so a handler must be
    /// subscribed before those paths run.
    /// </summary>
    private ChangedHandler membersChanged;

    private ResizedHandler selectedMemberChanged;

    private readonly IDatabaseSession2 workareaModel;

    private readonly IItemCollection2 dbExplorerTreeModel;

    private readonly IDiContainer diContainer;

    private readonly IStatusInfo appInfo;

    private readonly INotifier notFreewareFeatureAction;

    private ConnectionProfile profile;

    /// <summary>
    /// Replica set members are held here between LoadTopology and SaveProfile. The list is filled
    /// only for the ReplicaSet topology.
    /// </summary>
    private readonly List<ServerSettings> members;

    /// <summary>
    /// Id of the selected member, or -1 when no member is selected. LoadTopology, SetLabel and
    /// RemoveMember all fall back to -1.
    /// </summary>
    private int selectedMemberId;

    /// <summary>
    /// Current topology. SetTopology keeps it in step with the topology label; OnTopologyChanged
    /// sets it directly from the label.
    /// </summary>
    private ConnectionTopology topology;

    /// <summary>
    /// Last alias that UpdateAlias generated. If the alias field no longer matches it, the user has
    /// typed their own alias and it is not overwritten unless a forced update is requested.
    /// </summary>
    private string lastAlias;

    /// <summary>
    /// The real secrets behind the masked fields. Each Get method returns the stored value while
    /// its field still shows PasswordMask.
    /// </summary>
    private string pemKeyPassword;

    private string sshPassword;

    private string passphrase;

    private string password;

    /// <summary>
    /// Used as the auth source when there are no credentials, when the mechanism is None, and when
    /// a SCRAM mechanism replaces "$external".
    /// </summary>
    private const string DefaultAuthDatabase = "admin";

    /// <summary>
    /// Shown in a secret field in place of a non-empty stored secret, so the real value never
    /// appears in the UI.
    /// </summary>
    private const string PasswordMask = "**********";

    public ConnectionPropertiesModel(
        IDatabaseSession2 workareaModel,
        IItemCollection2 dbExplorerTreeModel,
        IDiContainer diContainer,
        IStatusInfo appInfo,
        INotifier notFreewareFeatureAction)
    {
        // Each dependency is checked before any field is set, so a null argument fails the
        // constructor before any model or handler exists.
        if (workareaModel == null)
        {
            throw new ArgumentNullException(nameof(workareaModel));
        }

        if (dbExplorerTreeModel == null)
        {
            throw new ArgumentNullException(nameof(dbExplorerTreeModel));
        }

        if (diContainer == null)
        {
            throw new ArgumentNullException(nameof(diContainer));
        }

        if (appInfo == null)
        {
            throw new ArgumentNullException(nameof(appInfo));
        }

        if (notFreewareFeatureAction == null)
        {
            throw new ArgumentNullException(nameof(notFreewareFeatureAction));
        }

        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.diContainer = diContainer;
        this.appInfo = appInfo;
        this.notFreewareFeatureAction = notFreewareFeatureAction;
        members = new List<ServerSettings>();
        lastAlias = string.Empty;
        // Commands wrap private methods of this class. Header and Footer later return them, and
        // UpdateControlStates opens or closes them.
        SetTestConnectionCommand(new ObservableState(TestConnection));
        SetTestSshTunnelCommand(new ObservableState(TestSshTunnel));
        SetSelection(new ColorBrush());
        // The topology is set before OnTopologyChanged is attached, so setting the initial label
        // cannot trigger the alias logic before the host, port and other models exist.
        SetTopology(ConnectionTopology.Standalone);
        Selection().AddValueChangedHandler(OnTopologyChanged);
        SetHostModel(new ColorBrush());
        Content().AddValueChangedHandler(OnHostChanged);
        SetPortModel(new IntValue());
        Border().AddValueChangedHandler(OnPortChanged);
        databaseNameModel = new ColorBrush();
        Sections().AddValueChangedHandler(OnDatabaseNameChanged);
        SetAuthMechanismModel(new ColorBrush());
        Margin().AddValueChangedHandler(OnAuthMechanismChanged);
        SetUserNameModel(new ColorBrush());
        Padding().AddValueChangedHandler(OnUserNameChanged);
        passwordModel = new ColorBrush();
        Prefix().AddValueChangedHandler(OnPasswordChanged);
        SetAuthDatabaseModel(new ColorBrush());
        Suffix().AddValueChangedHandler(OnAuthDatabaseChanged);
        SetEnabledModel(new BoolSetting());
        SetConnectTimeoutModel(new IntValue());
        maxIdleTimeModel = new IntValue();
        SetReplicaSetNameModel(new ColorBrush());
        Frame().AddValueChangedHandler(OnReplicaSetNameChanged);
        SetReadPreferenceModel(new ColorBrush());
        SetUseSslModel(new BoolSetting());
        Template().AddValueChangedHandler(OnUseSslChanged);
        SetPemKeyFileModel(new ColorBrush());
        Caption().AddValueChangedHandler(OnPemKeyFileChanged);
        pemKeyPasswordModel = new ColorBrush();
        SetCaFileModel(new ColorBrush());
        SetAllowInvalidCertificatesModel(new BoolSetting());
        SetSubjectModel(new ColorBrush());
        SetLoadSubjectCommand(new ObservableState(LoadCertificateSubject));
        SetAliasModel(new ColorBrush());
        Groups().AddValueChangedHandler(OnAliasChanged);
        SetFavoriteModel(new BoolSetting());
        colorModel = new ColorValue(SystemColors.WindowText);
        SetLabelsModel(new ColorBrush());
        SetUseSshModel(new BoolSetting());
        Mark().AddValueChangedHandler(OnUseSshChanged);
        SetSshHostModel(new ColorBrush());
        Ribbon().AddValueChangedHandler(OnSshHostChanged);
        SetSshPortModel(new IntValue());
        Stripe().AddValueChangedHandler(OnSshPortChanged);
        SetSshUserModel(new ColorBrush());
        Cover().AddValueChangedHandler(OnSshUserChanged);
        sshPasswordModel = new ColorBrush();
        Plate().AddValueChangedHandler(OnSshPasswordChanged);
        SetUsePrivateKeyModel(new BoolSetting());
        Badge().AddValueChangedHandler(OnUsePrivateKeyChanged);
        SetPrivateKeyFileModel(new ColorBrush());
        Seal().AddValueChangedHandler(OnPrivateKeyFileChanged);
        passphraseModel = new ColorBrush();
        SetAddMemberCommand(new ObservableState(AddMember));
        SetEditMemberCommand(new ObservableState(EditMember));
        SetRemoveMemberCommand(new ObservableState(RemoveMember));
        SetImportConnectionStringCommand(new ObservableState(ImportConnectionString));
        SetCopyConnectionStringCommand(new ObservableState(CopyConnectionString));
        // The masked-secret fields start empty. passphrase is first set when a profile is loaded.
        password = string.Empty;
        sshPassword = string.Empty;
        pemKeyPassword = string.Empty;
    }

    #region ObservableModelBase Members

    /// <summary>
    /// Saves first, so validation and the feature check see what is currently in the UI. A failed
    /// validation or a restricted feature returns without calling Stop, which leaves the editor
    /// open. For a new entry, the entity that workareaModel returns for the profile is marked as
    /// selected in the explorer tree. Any exception is logged and Stop is skipped.
    /// </summary>
    public override void Pause()
    {
        SaveProfile();
        if (ValidateProfile() is false)
        {
            return;
        }

        if (IsFeatureRestricted())
        {
            return;
        }

        try
        {
            if (isEdit)
            {
                workareaModel.SetDocumentFor(editedEntity, profile);
            }
            else
            {
                IServer connection = workareaModel.FindEntityByDocument(profile);
                dbExplorerTreeModel.SetItemSelected(connection, true);
            }

            Stop();
        }
        catch (Exception ex)
        {
            diContainer.Resolve<ILogger>().LogError(ex);
        }
    }

    /// <summary>
    /// In edit mode, Apply has already set profile before calling Start. Otherwise a new profile
    /// comes from workareaModel. The alias is loaded from the profile, and for a new entry it is
    /// then regenerated with force, so it follows the default host, port and topology.
    /// </summary>
    protected override void OnStarting()
    {
        if (isEdit is false)
        {
            profile = workareaModel.GetDocument();
        }

        LoadProfile(profile, true);
        if (isEdit is false)
        {
            UpdateAlias(true);
        }
    }

    #endregion

    #region IPropertyEditor Members

    /// <summary>
    /// A connected server is refused with a message and nothing changes. Otherwise the editor
    /// switches to edit mode on the server's stored profile and starts, which runs OnStarting.
    /// </summary>
    public void Apply(IServer entity)
    {
        if (entity.IsConnected)
        {
            diContainer.Resolve<IMessageBox>().ShowMessage("You should disconnect the server to edit its connection properties.", "OK", "Information");
            return;
        }

        editedEntity = entity;
        isEdit = true;
        profile = workareaModel.GetDocumentFor(entity);
        Start();
    }

    /// <summary>
    /// Copies the named entity's properties into the fields but keeps the current alias (loadAlias
    /// is false). It selects the first member, or -1 when there are none, then raises both events.
    /// </summary>
    public void SetLabel(string name)
    {
        IServer entity = workareaModel.GetEntityByName(name);
        LoadProfile(entity.Properties, false);
        selectedMemberId = members.Count != 0 ? members[0].Id() : -1;
        membersChanged.Invoke();
        selectedMemberChanged.Invoke();
    }

    /// <summary>
    /// Reports whether the editor is working on an existing server rather than a new one.
    /// </summary>
    public bool IsActive()
    {
        return isEdit;
    }

    /// <summary>
    /// Comes from a workarea metadata setting, not from any state in this model.
    /// </summary>
    public bool IsSelected()
    {
        return workareaModel.GetMetadataSet().GetShowPasswordsOnInput();
    }

    public ColorBrush Selection()
    {
        return topologyModel;
    }

    public void SetSelection(ColorBrush value)
    {
        topologyModel = value;
    }

    /// <summary>
    /// Display labels for the topology choices. OnTopologyChanged parses one of them back with
    /// TopologyLabels.ParseLabel.
    /// </summary>
    public IEnumerable<string> Keys()
    {
        return TopologyLabels.GetAllLabels();
    }

    /// <summary>
    /// Display names of the auth mechanisms. GetAuthMechanism parses the selected one back on every
    /// call.
    /// </summary>
    public IEnumerable<string> Values()
    {
        return AuthMechanisms.GetMechanismDisplayNames();
    }

    public IDocument Header()
    {
        return testConnectionCommand;
    }

    private void SetTestConnectionCommand(IDocument command)
    {
        testConnectionCommand = command;
    }

    public IDocument Footer()
    {
        return testSshTunnelCommand;
    }

    private void SetTestSshTunnelCommand(IDocument command)
    {
        testSshTunnelCommand = command;
    }

    /// <summary>
    /// Materialised into a list, so the caller gets a snapshot of the entity titles taken at call
    /// time.
    /// </summary>
    public IEnumerable<string> Tags()
    {
        return workareaModel.GetEntities().Select(entity => entity.Title).ToList();
    }

    public ColorBrush Content()
    {
        return hostModel;
    }

    private void SetHostModel(ColorBrush value)
    {
        hostModel = value;
    }

    public IntValue Border()
    {
        return portModel;
    }

    private void SetPortModel(IntValue value)
    {
        portModel = value;
    }

    public ColorBrush Margin()
    {
        return authMechanismModel;
    }

    private void SetAuthMechanismModel(ColorBrush value)
    {
        authMechanismModel = value;
    }

    public ColorBrush Padding()
    {
        return userNameModel;
    }

    private void SetUserNameModel(ColorBrush value)
    {
        userNameModel = value;
    }

    public ColorBrush Prefix()
    {
        return passwordModel;
    }

    /// <summary>
    /// Returns the stored password while the field still shows the mask, otherwise whatever the
    /// user typed. Example: loaded "secret" shows "**********" and returns "secret". Typing "new"
    /// makes it return "new". Clearing the field returns "".
    /// </summary>
    private string GetPassword()
    {
        if (Prefix().GetValue() == PasswordMask)
        {
            return password;
        }

        return Prefix().GetValue();
    }

    /// <summary>
    /// Stores the real value and shows the mask only for non-empty values, so an empty password
    /// leaves the field empty. UpdateControlStates relies on that empty field when it checks
    /// Prefix().IsEmpty().
    /// </summary>
    private void SetPassword(string value)
    {
        password = value;
        Prefix().SetValue(value == string.Empty ? string.Empty : PasswordMask);
    }

    public ColorBrush Suffix()
    {
        return authDatabaseModel;
    }

    private void SetAuthDatabaseModel(ColorBrush value)
    {
        authDatabaseModel = value;
    }

    public BoolSetting Layout()
    {
        return enabledModel;
    }

    private void SetEnabledModel(BoolSetting value)
    {
        enabledModel = value;
    }

    public BoolSetting Template()
    {
        return useSslModel;
    }

    private void SetUseSslModel(BoolSetting value)
    {
        useSslModel = value;
    }

    public ColorBrush Caption()
    {
        return pemKeyFileModel;
    }

    private void SetPemKeyFileModel(ColorBrush value)
    {
        pemKeyFileModel = value;
    }

    public ColorBrush Description()
    {
        return pemKeyPasswordModel;
    }

    /// <summary>
    /// Same masking rule as GetPassword, applied to the PEM key password field.
    /// </summary>
    private string GetPemKeyPassword()
    {
        if (Description().GetValue() == PasswordMask)
        {
            return pemKeyPassword;
        }

        return Description().GetValue();
    }

    private void SetPemKeyPassword(string value)
    {
        pemKeyPassword = value;
        Description().SetValue(value == string.Empty ? string.Empty : PasswordMask);
    }

    public ColorBrush Summary()
    {
        return caFileModel;
    }

    private void SetCaFileModel(ColorBrush value)
    {
        caFileModel = value;
    }

    public BoolSetting Wrapper()
    {
        return allowInvalidCertificatesModel;
    }

    private void SetAllowInvalidCertificatesModel(BoolSetting value)
    {
        allowInvalidCertificatesModel = value;
    }

    public ColorBrush Banner()
    {
        return subjectModel;
    }

    private void SetSubjectModel(ColorBrush value)
    {
        subjectModel = value;
    }

    public IDocument Footnote()
    {
        return loadSubjectCommand;
    }

    private void SetLoadSubjectCommand(IDocument command)
    {
        loadSubjectCommand = command;
    }

    public IntValue Tint()
    {
        return connectTimeoutModel;
    }

    private void SetConnectTimeoutModel(IntValue value)
    {
        connectTimeoutModel = value;
    }

    public IntValue Shade()
    {
        return maxIdleTimeModel;
    }

    public ColorBrush Frame()
    {
        return replicaSetNameModel;
    }

    private void SetReplicaSetNameModel(ColorBrush value)
    {
        replicaSetNameModel = value;
    }

    public ColorBrush Gutter()
    {
        return readPreferenceModel;
    }

    private void SetReadPreferenceModel(ColorBrush value)
    {
        readPreferenceModel = value;
    }

    /// <summary>
    /// Yields one display name per ReadPreferenceMode value, in the enum's declaration order.
    /// SaveProfile turns the chosen name back with ReadPreferenceConverter.FromDisplayName.
    /// </summary>
    public IEnumerable<string> Aliases()
    {
        foreach (ReadPreferenceMode mode in Enum.GetValues(typeof(ReadPreferenceMode)))
        {
            yield return ReadPreferenceConverter.ToDisplayName(mode);
        }
    }

    public ColorBrush Sections()
    {
        return databaseNameModel;
    }

    public ColorBrush Groups()
    {
        return aliasModel;
    }

    private void SetAliasModel(ColorBrush value)
    {
        aliasModel = value;
    }

    public BoolSetting Anchor()
    {
        return favoriteModel;
    }

    private void SetFavoriteModel(BoolSetting value)
    {
        favoriteModel = value;
    }

    public ColorValue Pivot()
    {
        return colorModel;
    }

    public ColorBrush Handle()
    {
        return labelsModel;
    }

    private void SetLabelsModel(ColorBrush value)
    {
        labelsModel = value;
    }

    /// <summary>
    /// Hosts collected by SaveProfile through AddRecentHost, returned as offered suggestions.
    /// </summary>
    public IEnumerable<string> Categories()
    {
        return workareaModel.GetMetadataSet().GetRecentHosts();
    }

    public BoolSetting Mark()
    {
        return useSshModel;
    }

    private void SetUseSshModel(BoolSetting value)
    {
        useSshModel = value;
    }

    public ColorBrush Ribbon()
    {
        return sshHostModel;
    }

    private void SetSshHostModel(ColorBrush value)
    {
        sshHostModel = value;
    }

    public IntValue Stripe()
    {
        return sshPortModel;
    }

    private void SetSshPortModel(IntValue value)
    {
        sshPortModel = value;
    }

    public ColorBrush Cover()
    {
        return sshUserModel;
    }

    private void SetSshUserModel(ColorBrush value)
    {
        sshUserModel = value;
    }

    public ColorBrush Plate()
    {
        return sshPasswordModel;
    }

    /// <summary>
    /// Same masking rule as GetPassword, applied to the SSH password field.
    /// </summary>
    private string GetSshPassword()
    {
        if (Plate().GetValue() == PasswordMask)
        {
            return sshPassword;
        }

        return Plate().GetValue();
    }

    private void SetSshPassword(string value)
    {
        sshPassword = value;
        Plate().SetValue(value == string.Empty ? string.Empty : PasswordMask);
    }

    public BoolSetting Badge()
    {
        return usePrivateKeyModel;
    }

    private void SetUsePrivateKeyModel(BoolSetting value)
    {
        usePrivateKeyModel = value;
    }

    public ColorBrush Seal()
    {
        return privateKeyFileModel;
    }

    private void SetPrivateKeyFileModel(ColorBrush value)
    {
        privateKeyFileModel = value;
    }

    public ColorBrush Stamp()
    {
        return passphraseModel;
    }

    /// <summary>
    /// Same masking rule as GetPassword, applied to the private key passphrase field.
    /// </summary>
    private string GetPassphrase()
    {
        if (Stamp().GetValue() == PasswordMask)
        {
            return passphrase;
        }

        return Stamp().GetValue();
    }

    private void SetPassphrase(string value)
    {
        passphrase = value;
        Stamp().SetValue(value == string.Empty ? string.Empty : PasswordMask);
    }

    /// <summary>
    /// Returns a copy of the member list, so callers cannot add or remove members through it.
    /// </summary>
    public ServerSettings[] Cells()
    {
        return members.ToArray();
    }

    public IDocument Icon()
    {
        return addMemberCommand;
    }

    private void SetAddMemberCommand(IDocument command)
    {
        addMemberCommand = command;
    }

    public IDocument Glyph()
    {
        return editMemberCommand;
    }

    private void SetEditMemberCommand(IDocument command)
    {
        editMemberCommand = command;
    }

    public IDocument Symbol()
    {
        return removeMemberCommand;
    }

    private void SetRemoveMemberCommand(IDocument command)
    {
        removeMemberCommand = command;
    }

    public IDocument Emblem()
    {
        return importConnectionStringCommand;
    }

    private void SetImportConnectionStringCommand(IDocument command)
    {
        importConnectionStringCommand = command;
    }

    public IDocument Crest()
    {
        return copyConnectionStringCommand;
    }

    private void SetCopyConnectionStringCommand(IDocument command)
    {
        copyConnectionStringCommand = command;
    }

    /// <summary>
    /// Despite the name, returns the selected member id (-1 for none). SetCount changes the
    /// selection and refreshes command states.
    /// </summary>
    public int Count()
    {
        return selectedMemberId;
    }

    public void SetCount(int value)
    {
        selectedMemberId = value;
        // Null-conditional, unlike most raises of this event, so SetCount works before any handler
        // is attached.
        selectedMemberChanged?.Invoke();

        UpdateControlStates();
    }

    public void AddPicked(ChangedHandler handler)
    {
        membersChanged += handler;
    }

    public void RemovePicked(ChangedHandler handler)
    {
        membersChanged -= handler;
    }

    public void AddResized(ResizedHandler handler)
    {
        selectedMemberChanged += handler;
    }

    public void RemoveResized(ResizedHandler handler)
    {
        selectedMemberChanged -= handler;
    }

    #endregion

    #region Private Members

    /// <summary>
    /// Returns false at once unless appInfo reports busy. Otherwise it checks, in this order:
    /// GSSAPI, PLAIN, x509, then whether the settings report an SSL host. The first match is named
    /// to the notifier and blocks Pause. If none match, the save goes ahead.
    /// </summary>
    private bool IsFeatureRestricted()
    {
        if (appInfo.GetIsBusy() is false)
        {
            return false;
        }

        string feature = string.Empty;
        if (profile.GetSettings().GetAuthMechanism() == AuthMechanism.Gssapi)
        {
            feature = "GSSAPI authentication";
        }
        else if (profile.GetSettings().GetAuthMechanism() == AuthMechanism.Plain)
        {
            feature = "PLAIN authentication";
        }
        else if (profile.GetSettings().GetAuthMechanism() == AuthMechanism.X509)
        {
            feature = "x509 authentication";
        }
        else if (profile.GetSettings().HasSslHost())
        {
            feature = "SSH tunneling";
        }

        if (feature == string.Empty)
        {
            return false;
        }

        notFreewareFeatureAction.Notify(feature);
        return true;
    }

    /// <summary>
    /// Saves the UI into the profile first, so the test uses the current values and not those of
    /// the last load.
    /// </summary>
    private void TestConnection()
    {
        SaveProfile();
        diContainer.Resolve<IDocumentReader>().ReadDocument(profile);
    }

    /// <summary>
    /// Saves first, then passes only the primary host's SSH settings to the resolved writer.
    /// </summary>
    private void TestSshTunnel()
    {
        SaveProfile();
        diContainer.Resolve<IModelWriter>().WriteModel(profile.GetSettings().GetPrimaryHost().SshSettings);
    }

    /// <summary>
    /// Regenerates the alias from the topology fields unless the user has changed it. An unforced
    /// call returns false when lastAlias is non-empty and the alias field differs from it. Returns
    /// true after writing a new alias. Control states are refreshed in either case.
    /// </summary>
    private bool UpdateAlias(bool force = false)
    {
        UpdateControlStates();
        if (!force && lastAlias != string.Empty && Groups().GetValue() != lastAlias)
        {
            return false;
        }

        // Example: Standalone with host "db1", port 27017 and SCRAM user "dbuser" gives
        // "dbuser@db1:27017". ReplicaSet with an empty set name and no members gives "replicaset".
        // With members, the first member's name is used. The user prefix is never added for
        // ReplicaSet.
        ConnectionTopology connectionTypeGui = GetTopology();
        string alias = connectionTypeGui switch
        {
            ConnectionTopology.DnsSeedlist => Sections().GetValue(),
            ConnectionTopology.ReplicaSet => Frame().IsEmpty()
                ? members.Count is 0 ? "replicaset" : members[0].Name()
                : Frame().GetValue(),
            ConnectionTopology.Standalone or ConnectionTopology.ShardedCluster => $"{Content().GetValue()}:{Border().GetValue()}",
            _ => string.Empty,
        };
        // The username is prefixed only for topologies that name a single endpoint, and only when
        // the mechanism takes a username and one is entered.
        if (connectionTypeGui is ConnectionTopology.Standalone or ConnectionTopology.ShardedCluster or ConnectionTopology.DnsSeedlist &&
            UsesPasswordAuthentication() && Padding().IsEmpty() is false)
        {
            alias = $"{Padding().GetValue()}@{alias}";
        }

        Groups().SetValue(alias);
        lastAlias = alias;
        return true;
    }

    /// <summary>
    /// Sets every field from the profile. The replica-set-specific fields come last through
    /// LoadTopology, which also rebuilds the member list. loadAlias decides whether the profile's
    /// name replaces the current alias.
    /// </summary>
    private void LoadProfile(ConnectionProfile connectionProfile, bool loadAlias)
    {
        MongoConnectionSettings settings = connectionProfile.GetSettings();
        Layout().SetValue(connectionProfile.GetIsEnabled());
        LoadAuthentication(settings);
        LoadSslSettings(settings);
        Tint().SetValue(settings.GetConnectTimeoutSeconds());
        Shade().SetValue(settings.GetMaxIdleTimeSeconds());
        Mark().SetValue(settings.GetPrimaryHost().UseSsl);
        Ribbon().SetValue(settings.GetPrimaryHost().SshSettings.GetHost());
        Stripe().SetValue((int)settings.GetPrimaryHost().SshSettings.GetPort());
        // SSH user, password, key flag, key file and passphrase are loaded only when the primary
        // host's UseSsl is set. Otherwise they are cleared, so values from a previously loaded
        // profile do not carry over.
        if (settings.GetPrimaryHost().UseSsl)
        {
            Cover().SetValue(settings.GetPrimaryHost().SshSettings.GetUser());
            SetSshPassword(settings.GetPrimaryHost().SshSettings.GetPassword());
            Badge().SetValue(settings.GetPrimaryHost().SshSettings.GetUsePrivateKey());
            Seal().SetValue(settings.GetPrimaryHost().SshSettings.GetPrivateKeyFile());
            SetPassphrase(settings.GetPrimaryHost().SshSettings.GetPassphrase());
        }
        else
        {
            Cover().SetValue(string.Empty);
            SetSshPassword(string.Empty);
            Badge().SetValue(false);
            Seal().SetValue(string.Empty);
            SetPassphrase(string.Empty);
        }

        Anchor().SetValue(connectionProfile.GetIsFavorite());
        Pivot().SetValue(connectionProfile.GetColor());
        // Labels are joined with ", ". Example: ["prod","eu"] becomes "prod, eu". SaveProfile
        // splits this back on commas and trims each entry.
        string labels = string.Empty;
        foreach (string label in connectionProfile.GetLabels())
        {
            if (labels != string.Empty)
            {
                labels += ", ";
            }

            labels += label;
        }

        Handle().SetValue(labels);
        LoadTopology(settings);
        if (loadAlias)
        {
            Groups().SetValue(connectionProfile.GetName());
        }
    }

    private void LoadSslSettings(MongoConnectionSettings settings)
    {
        Template().SetValue(settings.GetUseSsl());
        Caption().SetValue(settings.GetSslPemKeyFile());
        SetPemKeyPassword(settings.GetSslPemKeyPassword());
        Summary().SetValue(settings.GetSslCaFile());
        Wrapper().SetValue(settings.GetAllowInvalidCertificates());
        Banner().SetValue(settings.GetTag());
    }

    /// <summary>
    /// With no credentials, the user and password are cleared and the auth source resets to
    /// "admin", so a stale auth source is never shown.
    /// </summary>
    private void LoadAuthentication(MongoConnectionSettings settings)
    {
        Margin().SetValue(AuthMechanisms.GetMechanismDisplayName(settings.GetAuthMechanism()));
        if (settings.HasCredentials())
        {
            Padding().SetValue(settings.GetUsername());
            SetPassword(settings.GetPassword());
            Suffix().SetValue(settings.GetAuthSource());
        }
        else
        {
            Padding().SetValue(string.Empty);
            SetPassword(string.Empty);
            Suffix().SetValue(DefaultAuthDatabase);
        }
    }

    /// <summary>
    /// Maps the stored ClusterKind to a UI topology, and throws for any other kind. The database
    /// name is loaded only for the DNS seedlist case. Members are cleared every time and rebuilt
    /// only for ReplicaSet, where the first member becomes selected and the replica set name is
    /// filled.
    /// </summary>
    private void LoadTopology(MongoConnectionSettings settings)
    {
        Gutter().SetValue(ReadPreferenceConverter.ToDisplayName(settings.GetReadPreference()));
        Content().SetValue(settings.GetPrimaryHost().Host);
        Border().SetValue(settings.GetPrimaryHost().Port);
        selectedMemberId = -1;
        switch (settings.GetConnectionTopology())
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ClusterKind.Direct:
                SetTopology(ConnectionTopology.Standalone);
                break;
            case ClusterKind.Group:
                SetTopology(ConnectionTopology.ReplicaSet);
                break;
            case ClusterKind.Custom2:
                SetTopology(ConnectionTopology.ShardedCluster);
                break;
            case ClusterKind.Stored:
                SetTopology(ConnectionTopology.DnsSeedlist);
                Sections().SetValue(settings.GetDatabaseName());
                break;
        }

        members.Clear();
        if (GetTopology() != ConnectionTopology.ReplicaSet)
        {
            return;
        }

        foreach (ServerConfiguration replicaSetMember in settings.GetHosts())
        {
            members.Add(ToServerSettings(replicaSetMember));
        }

        if (members.Count != 0)
        {
            selectedMemberId = members[0].Id();
        }

        Frame().SetValue(settings.GetReplicaSetName());
    }

    /// <summary>
    /// Copies a stored host into a member row field by field. ToConnectionSettings reads the same
    /// setters' counterparts, so the two mappings must stay in step for a load then save to keep
    /// each value.
    /// </summary>
    private static ServerSettings ToServerSettings(ServerConfiguration member)
    {
        ServerSettings server = new();
        server.SetName(member.Host);
        server.SetPort(member.Port);
        server.SetIsEnabled(member.UseSsl);
        server.SetReplicaSetName(member.SshSettings.GetHost());
        server.SetSshPort((int)member.SshSettings.GetPort());
        server.SetSshUser(member.SshSettings.GetUser());
        server.SetSshHost(member.SshSettings.GetPassword());
        server.SetUseSsh(member.SshSettings.GetUsePrivateKey());
        server.SetSshKeyPath(member.SshSettings.GetPrivateKeyFile());
        server.SetSshPassphrase(member.SshSettings.GetPassphrase());
        return server;
    }

    /// <summary>
    /// Writes every field back into the profile's settings in place. The credential fields are
    /// written only for username-based mechanisms, and are emptied otherwise. Text taken from the
    /// host and SSH host fields is trimmed.
    /// </summary>
    private void SaveProfile()
    {
        MongoConnectionSettings settings = profile.GetSettings();
        settings.GetPrimaryHost().Host = Content().GetValue().Trim();
        settings.GetPrimaryHost().Port = Border().GetValue();
        profile.SetIsEnabled(Layout().GetValue());
        settings.SetAuthMechanism(GetAuthMechanism());
        if (UsesPasswordAuthentication())
        {
            settings.SetUsername(Padding().GetValue());
            settings.SetPassword(GetPassword());
            settings.SetAuthSource(Suffix().GetValue());
        }
        else
        {
            settings.SetUsername(string.Empty);
            settings.SetPassword(string.Empty);
        }

        settings.SetUseSsl(Template().GetValue());
        settings.SetSslPemKeyFile(Caption().GetValue());
        settings.SetSslPemKeyPassword(GetPemKeyPassword());
        settings.SetSslCaFile(Summary().GetValue());
        settings.SetAllowInvalidCertificates(Wrapper().GetValue());
        settings.SetTag(Banner().GetValue());
        settings.SetConnectTimeoutSeconds(Tint().GetValue());
        settings.SetMaxIdleTimeSeconds(Shade().GetValue());
        settings.GetPrimaryHost().UseSsl = Mark().GetValue();
        if (Mark().GetValue())
        {
            settings.GetPrimaryHost().SshSettings.SetHost(Ribbon().GetValue().Trim());
            settings.GetPrimaryHost().SshSettings.SetPort((uint)Stripe().GetValue());
            settings.GetPrimaryHost().SshSettings.SetUser(Cover().GetValue());
            settings.GetPrimaryHost().SshSettings.SetUsePrivateKey(Badge().GetValue());
            // Password and key file are mutually exclusive: whichever authentication is not
            // selected is written as empty. The passphrase is written only in the key-file case.
            if (Badge().GetValue() is false)
            {
                settings.GetPrimaryHost().SshSettings.SetPassword(GetSshPassword());
                settings.GetPrimaryHost().SshSettings.SetPrivateKeyFile(string.Empty);
            }
            else
            {
                settings.GetPrimaryHost().SshSettings.SetPassword(string.Empty);
                settings.GetPrimaryHost().SshSettings.SetPrivateKeyFile(Seal().GetValue());
                settings.GetPrimaryHost().SshSettings.SetPassphrase(GetPassphrase());
            }
        }
        else
        {
            settings.GetPrimaryHost().SshSettings.SetUser(string.Empty);
            settings.GetPrimaryHost().SshSettings.SetPassword(string.Empty);
            settings.GetPrimaryHost().SshSettings.SetUsePrivateKey(false);
            settings.GetPrimaryHost().SshSettings.SetPrivateKeyFile(string.Empty);
        }

        profile.SetName(Groups().GetValue());
        profile.SetIsFavorite(Anchor().GetValue());
        profile.SetColor(Pivot().GetValue());
        // Labels are rebuilt from scratch. Example: "a, b,,c" splits into "a", " b", "", "c"; the
        // empty entry is dropped and the rest are trimmed to "a", "b", "c".
        profile.GetLabels().Clear();
        foreach (string text in Handle().GetValue().Split(new[]
                 {
                     ",",
                 }, StringSplitOptions.RemoveEmptyEntries))
        {
            profile.GetLabels().Add(text.Trim());
        }

        // Hosts and the replica set name are cleared before the switch, so a topology other than
        // ReplicaSet never keeps members from an earlier save. Read preference is written only for
        // ReplicaSet. An unknown topology throws after the clearing has already happened.
        settings.GetHosts().Clear();
        settings.SetReplicaSetName(string.Empty);
        switch (GetTopology())
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ConnectionTopology.Standalone:
                settings.SetConnectionTopology(ClusterKind.Direct);
                break;
            case ConnectionTopology.ReplicaSet:
                settings.SetConnectionTopology(ClusterKind.Group);
                foreach (ServerSettings member in members)
                {
                    settings.GetHosts().Add(ToConnectionSettings(member));
                }

                settings.SetReplicaSetName(Frame().GetValue());
                settings.SetReadPreference(ReadPreferenceConverter.FromDisplayName(Gutter().GetValue()));
                break;
            case ConnectionTopology.ShardedCluster:
                settings.SetConnectionTopology(ClusterKind.Custom2);
                break;
            case ConnectionTopology.DnsSeedlist:
                settings.SetConnectionTopology(ClusterKind.Stored);
                settings.SetDatabaseName(Sections().GetValue());
                break;
        }

        // Both the host and the SSH host are recorded as recent hosts on every save, including the
        // saves done by the test and copy commands.
        workareaModel.GetMetadataSet().AddRecentHost(Content().GetValue().Trim());
        workareaModel.GetMetadataSet().AddRecentHost(Ribbon().GetValue().Trim());
    }

    /// <summary>
    /// Reverse of ToServerSettings. It builds a fresh ConnectionSettings for each member on every
    /// save.
    /// </summary>
    private static ConnectionSettings ToConnectionSettings(ServerSettings server)
    {
        var connection = new ConnectionSettings
        {
            Host = server.Name(),
            Port = server.Port(),
            UseSsl = server.IsEnabled()
        };
        connection.SshSettings.SetHost(server.ReplicaSetName());
        connection.SshSettings.SetPort((uint)server.SshPort());
        connection.SshSettings.SetUser(server.SshUser());
        connection.SshSettings.SetPassword(server.SshHost());
        connection.SshSettings.SetUsePrivateKey(server.UseSsh());
        connection.SshSettings.SetPrivateKeyFile(server.SshKeyPath());
        connection.SshSettings.SetPassphrase(server.SshPassphrase());
        return connection;
    }

    /// <summary>
    /// Runs after SaveProfile, so the profile name is the alias field's value. A failure logs or
    /// shows a message and, for field errors, focuses the field to fix. The duplicate-name check
    /// applies only to new entries.
    /// </summary>
    private bool ValidateProfile()
    {
        if (isEdit is false && workareaModel.ContainsEntryName(profile.GetName()))
        {
            diContainer.Resolve<ILogger>().LogMessage($"Server or replica set with '{profile.GetName()}' alias already exists!");
            Groups().Focus();
            return false;
        }

        if (GetAuthMechanism() is AuthMechanism.Gssapi)
        {
            int num = Padding().GetValue().LastIndexOf("@", StringComparison.InvariantCulture);
            string text = num is -1 ? string.Empty : Padding().GetValue().Substring(num + 1);
            if (text is "")
            {
                diContainer.Resolve<ILogger>().LogMessage($"Realm name in '{Padding().GetValue()}' user is empty.");
                Padding().Focus();
                return false;
            }

            if (text != text.ToUpperInvariant())
            {
                diContainer.Resolve<ILogger>().LogMessage($"Realm name '{text}' in '{Padding().GetValue()}' user must be in uppercase letters.");
                Padding().Focus();
                return false;
            }
        }

        // SSH tunneling combined with the DNS seedlist topology is rejected here, as well as by
        // the message shown to the user.
        if (Mark().GetValue() && GetTopology() is ConnectionTopology.DnsSeedlist)
        {
            diContainer.Resolve<IMessageBox>().ShowMessage("DNS-based seedlist connection doesn't support SSH tunneling.", "OK", "Information");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saves first, then consults the comparison policy with a fresh member and the profile. The
    /// member is added and selected only when IsEqualTo returns true. The alias may then change,
    /// because it can come from the first member.
    /// </summary>
    private void AddMember()
    {
        SaveProfile();
        ServerSettings newItem = new();
        if (diContainer.Resolve<IComparisonPolicy>().IsEqualTo(newItem, profile) is false)
        {
            return;
        }

        members.Add(newItem);
        selectedMemberId = newItem.Id();
        membersChanged.Invoke();
        UpdateAlias();
        UpdateControlStates();
    }

    /// <summary>
    /// Does nothing when no member has the selected id. The member list is refreshed only when the
    /// comparison policy's IsSameValue returns true.
    /// </summary>
    private void EditMember()
    {
        ServerSettings editedMember = members.Find(member => member.Id() == selectedMemberId);
        if (editedMember == null)
        {
            return;
        }

        SaveProfile();
        if (diContainer.Resolve<IComparisonPolicy>().IsSameValue(editedMember, profile))
        {
            membersChanged.Invoke();
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Removes the selected member only when the parsed confirmation result equals 0. The next
    /// selection keeps the same position. Example: removing index 1 of 3 selects the former third
    /// member. Removing the last of 3 selects the new last one. Removing the only member sets the
    /// selection to -1.
    /// </summary>
    private void RemoveMember()
    {
        int removedIndex = members.FindIndex(member => member.Id() == selectedMemberId);
        if (removedIndex is -1)
        {
            return;
        }

        ServerSettings removedEnt = members[removedIndex];
        if ((int)diContainer.Resolve<IValueParser>().Parse($"Do you really wish to remove '{removedEnt.Name()}:{removedEnt.Port()}' replica set member?") is not 0)
        {
            return;
        }

        members.RemoveAt(removedIndex);
        ServerSettings nextEnt;
        if (removedIndex < members.Count)
        {
            nextEnt = members[removedIndex];
        }
        else if (members.Count is not 0)
        {
            nextEnt = members[members.Count - 1];
        }
        else
        {
            nextEnt = null;
        }

        selectedMemberId = nextEnt?.Id() ?? -1;
        membersChanged.Invoke();
        UpdateControlStates();
    }

    /// <summary>
    /// Pre-fills the prompt with the clipboard text only when the parser recognises it as a
    /// connection string. The profile is left unchanged if the prompt is cancelled.
    /// </summary>
    private void ImportConnectionString()
    {
        IPathResolver prompt = diContainer.Resolve<IPathResolver>();
        string text = Clipboard.GetText() ?? string.Empty;
        string textToFill = ConnectionStringParser.IsConnectionString(text) ? text : string.Empty;
        if (prompt.TryResolve("Import connection string", "Enter mongodb:// or mongodb+srv:// connection string", ref textToFill, false) is false)
        {
            return;
        }

        ApplyConnectionString(textToFill);
        UpdateControlStates();
    }

    /// <summary>
    /// Parses the trimmed string and loads the authentication, SSL, timeout, database and topology
    /// fields. Alias, SSH, favourite and label fields are left as they are. A parse failure logs
    /// the exception message and changes nothing. Any failure inside the loaders is also logged,
    /// but fields set before it keep their new values.
    /// </summary>
    private void ApplyConnectionString(string connectionString)
    {
        try
        {
            ConnectionStringParser parser = new();
            MongoConnectionSettings settings = parser.Parse(connectionString.Trim());
            LoadAuthentication(settings);
            LoadSslSettings(settings);
            Tint().SetValue(settings.GetConnectTimeoutSeconds());
            Shade().SetValue(settings.GetMaxIdleTimeSeconds());
            // For the DNS seedlist topology, LoadTopology then overwrites this with the settings'
            // database name.
            Sections().SetValue(settings.GetDefaultDatabase());
            LoadTopology(settings);
            membersChanged?.Invoke();
        }
        catch (Exception ex)
        {
            diContainer.Resolve<ILogger>().LogMessage(ex.Message);
        }
    }

    /// <summary>
    /// Saves first, so the copied string reflects the current fields and not the last loaded
    /// profile.
    /// </summary>
    private void CopyConnectionString()
    {
        SaveProfile();
        Clipboard.SetText(profile.GetSettings().BuildConnectionString());
    }

    /// <summary>
    /// Enables fields to match the mechanism and the SSL flag. Selecting a mechanism without a
    /// username clears the user and password. The certificate subject field is enabled only for SSL
    /// with x509, and loading the subject also needs a PEM file. Any mechanism outside the switch
    /// throws.
    /// </summary>
    private void UpdateAuthenticationControls()
    {
        Padding().SetEnabled(UsesPasswordAuthentication());
        Prefix().SetEnabled(UsesPasswordAuthentication());
        if (UsesPasswordAuthentication() is false)
        {
            Padding().SetValue(string.Empty);
            SetPassword(string.Empty);
        }

        Caption().SetEnabled(Template().GetValue());
        Description().SetEnabled(Template().GetValue());
        Summary().SetEnabled(Template().GetValue());
        Wrapper().SetEnabled(Template().GetValue());
        bool isX509Authentication = GetAuthMechanism() is AuthMechanism.X509;
        Banner().SetEnabled(Template().GetValue() & isX509Authentication);
        Footnote().SetIsOpen(Template().GetValue() & isX509Authentication && Caption().IsEmpty() is false);
        switch (GetAuthMechanism())
        {
            default:
                throw new ArgumentOutOfRangeException();
            case AuthMechanism.None:
                Suffix().SetEnabled(false);
                Suffix().SetValue(DefaultAuthDatabase);
                break;
            // SCRAM mechanisms undo the "$external" source forced by the external mechanisms, so
            // switching from x509 to SCRAM puts "admin" back; a custom auth source is kept.
            case AuthMechanism.ScramSha1:
            case AuthMechanism.ScramSha256:
                if (Suffix().GetValue() == "$external")
                {
                    Suffix().SetValue(DefaultAuthDatabase);
                }

                Suffix().SetEnabled(true);
                break;
            case AuthMechanism.Plain:
            case AuthMechanism.Gssapi:
            case AuthMechanism.X509:
                Suffix().SetValue("$external");
                Suffix().SetEnabled(false);
                break;
        }

        UpdateControlStates();
    }

    /// <summary>
    /// Computes whether the SSH settings form a complete tunnel and whether the connection is
    /// complete enough to test and save, then opens or closes the commands and fields. Example:
    /// Standalone with host "db1", port 0 is not complete, because the port must be above 0. For
    /// ReplicaSet only the member count decides. Any topology outside the switch throws.
    /// </summary>
    private void UpdateControlStates()
    {
        // The tunnel is complete only with SSH on, a host, a port above 0, a user, and either a
        // key file or a password depending on the private-key flag.
        bool validSshTunnel = Mark().GetValue() &&
                              Ribbon().IsEmpty() is false &&
                              Stripe().GetValue() > 0 &&
                              Cover().IsEmpty() is false &&
                              (Badge().GetValue() ? Seal().IsEmpty() is false : Plate().IsEmpty() is false);
        bool connectionModifiable;
        switch (GetTopology())
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ConnectionTopology.ReplicaSet:
                connectionModifiable = members.Count != 0;
                Glyph().SetIsOpen(members.Count != 0);
                Symbol().SetIsOpen(members.Count != 0);
                break;
            case ConnectionTopology.Standalone:
            case ConnectionTopology.ShardedCluster:
                connectionModifiable = Content().IsEmpty() is false && Border().GetValue() > 0;
                break;
            case ConnectionTopology.DnsSeedlist:
                connectionModifiable = Sections().IsEmpty() is false;
                break;
        }

        // Credential and tunnel requirements are applied only for topologies other than
        // ReplicaSet. For ReplicaSet, having at least one member is enough.
        if (GetTopology() is not ConnectionTopology.ReplicaSet)
        {
            if (UsesPasswordAuthentication())
            {
                if (Padding().IsEmpty() || Suffix().IsEmpty())
                {
                    connectionModifiable = false;
                }

                if (UsesGssapi() && Prefix().IsEmpty())
                {
                    connectionModifiable = false;
                }
            }

            if (Mark().GetValue() && validSshTunnel is false)
            {
                connectionModifiable = false;
            }
        }

        Ribbon().SetEnabled(Mark().GetValue());
        Stripe().SetEnabled(Mark().GetValue());
        Cover().SetEnabled(Mark().GetValue());
        Plate().SetEnabled(Mark().GetValue() && Badge().GetValue() is false);
        Badge().SetEnabled(Mark().GetValue());
        Seal().SetEnabled(Mark().GetValue() && Badge().GetValue());
        // The passphrase field follows the key file field's enabled state, which needs both SSH
        // and the private-key flag.
        Stamp().SetEnabled(Seal().GetEnabled());
        Footer().SetIsOpen(validSshTunnel);
        Header().SetIsOpen(connectionModifiable);
        // The base model's Handle also requires a non-empty alias, so an entry cannot be saved
        // without a name.
        base.Handle.SetIsOpen(connectionModifiable && Groups().IsEmpty() is false);
    }

    /// <summary>
    /// Uses the effective PEM password, which resolves the mask. Any load failure is logged as a
    /// message and leaves the subject field unchanged.
    /// </summary>
    private void LoadCertificateSubject()
    {
        try
        {
            PemCertificateLoader loader = new(Caption().GetValue(), GetPemKeyPassword());
            Banner().SetValue(loader.GetSubject());
        }
        catch (Exception ex)
        {
            diContainer.Resolve<ILogger>().LogMessage(ex.Message);
        }
    }

    /// <summary>
    /// True for mechanisms that take a username: both SCRAM variants, PLAIN and GSSAPI. None and
    /// x509 return false.
    /// </summary>
    private bool UsesPasswordAuthentication()
    {
        return GetAuthMechanism() == AuthMechanism.ScramSha1 ||
               GetAuthMechanism() == AuthMechanism.ScramSha256 ||
               GetAuthMechanism() == AuthMechanism.Plain ||
               GetAuthMechanism() == AuthMechanism.Gssapi;
    }

    private bool UsesGssapi()
    {
        return GetAuthMechanism() == AuthMechanism.Gssapi;
    }

    private AuthMechanism GetAuthMechanism()
    {
        return AuthMechanisms.ParseMechanismDisplayName(Margin().GetValue());
    }

    private ConnectionTopology GetTopology()
    {
        return topology;
    }

    /// <summary>
    /// Keeps the topology field and its label in sync. Setting the label here reaches
    /// OnTopologyChanged once that handler is attached.
    /// </summary>
    private void SetTopology(ConnectionTopology connectionType)
    {
        topology = connectionType;
        Selection().SetValue(TopologyLabels.ToLabel(topology));
    }

    private void OnTopologyChanged(string value)
    {
        bool num = UpdateAlias();
        topology = TopologyLabels.ParseLabel(value);
        if (topology is ConnectionTopology.DnsSeedlist)
        {
            Template().SetValue(true);
        }

        UpdateAlias(num);
    }

    private void OnHostChanged(string value)
    {
        UpdateAlias();
    }

    private void OnPortChanged(int value)
    {
        UpdateAlias();
    }

    private void OnDatabaseNameChanged(string value)
    {
        UpdateAlias();
    }

    /// <summary>
    /// Fields are re-enabled before the alias is rebuilt, because UpdateAuthenticationControls may
    /// clear the username that the alias prefix uses.
    /// </summary>
    private void OnAuthMechanismChanged(string value)
    {
        UpdateAuthenticationControls();
        UpdateAlias();
    }

    private void OnUserNameChanged(string value)
    {
        UpdateAlias();
    }

    /// <summary>
    /// Secret, auth source, alias and SSH fields do not feed the alias, so their changes only
    /// refresh control states.
    /// </summary>
    private void OnPasswordChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnAuthDatabaseChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnReplicaSetNameChanged(string value)
    {
        UpdateAlias();
    }

    /// <summary>
    /// The SSL flag and PEM file decide which certificate fields and the subject command are
    /// enabled.
    /// </summary>
    private void OnUseSslChanged(bool value)
    {
        UpdateAuthenticationControls();
    }

    private void OnPemKeyFileChanged(string value)
    {
        UpdateAuthenticationControls();
    }

    private void OnAliasChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnUseSshChanged(bool value)
    {
        UpdateControlStates();
    }

    private void OnSshHostChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnSshPortChanged(int value)
    {
        UpdateControlStates();
    }

    private void OnSshUserChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnSshPasswordChanged(string value)
    {
        UpdateControlStates();
    }

    private void OnUsePrivateKeyChanged(bool value)
    {
        UpdateControlStates();
    }

    private void OnPrivateKeyFileChanged(string value)
    {
        UpdateControlStates();
    }

    #endregion
}
