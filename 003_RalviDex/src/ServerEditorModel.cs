/*
 * Connection dialog model holding observable fields for host, port and an optional tunnel that
 * logs in with either a password or a key file. updateState enables fields and commands from their
 * contents, and two commands test the tunnel alone or the full connection. IsEnabled and IsVisible
 * run the dialog in add or edit mode through Start and report whether Pause, the accept path, was
 * reached. The tunnel password and key passphrase fields show a mask while the real secrets are
 * kept separately. The getters return the stored secret whenever the field still shows the mask.
 */
using System;
using System.Collections.Generic;

internal class ServerEditorModel : ObservableModelBase, IEntityFlags, IGroupedItems
{
    /// <summary>
    /// Display text shown in place of a stored secret; field text equal to it is read as unchanged.
    /// </summary>
    private const string PasswordMask = "**********";

    private readonly IDatabaseSession2 _workareaModel;
    private readonly IDiContainer _diContainer;

    private readonly ColorBrush _host;
    private readonly IntValue _port;
    private readonly BoolSetting _useTunnel;
    private readonly ColorBrush _tunnelHost;
    private readonly IntValue _tunnelPort;
    private readonly ColorBrush _tunnelUser;
    private readonly ColorBrush _tunnelPassword;
    private readonly BoolSetting _useKeyFile;
    private readonly ColorBrush _keyFile;
    private readonly ColorBrush _keyPassphrase;
    private readonly IDocument _testConnectionCommand;
    private readonly IDocument _testTunnelCommand;

    private bool _isEdit;
    private bool _accepted;
    /// <summary>
    /// Secrets given through SetFlagLabel and SetFlagCaption, returned only while the matching
    /// field still shows the mask.
    /// </summary>
    private string _password;
    private string _passphrase;
    private ConnectionProfile _profile;

    public ServerEditorModel(IDatabaseSession2 workareaModel, IDiContainer diContainer)
    {
        if (workareaModel == null) { throw new ArgumentNullException("workareaModel"); }
        if (diContainer == null) { throw new ArgumentNullException("diContainer"); }

        _workareaModel = workareaModel;
        _diContainer = diContainer;

        _host = new ColorBrush();
        _host.RegisterObserver((s) => { updateState(); });

        _port = new IntValue(27017);
        _port.RegisterObserver((i) => { updateState(); });

        _useTunnel = new BoolSetting();
        _useTunnel.RegisterObserver((b) => { updateState(); });

        _tunnelHost = new ColorBrush();
        _tunnelHost.RegisterObserver((s) => { updateState(); });

        // The tunnel port and key passphrase have no observer, since updateState never reads their
        // contents.
        _tunnelPort = new IntValue(22);

        _tunnelUser = new ColorBrush();
        _tunnelUser.RegisterObserver((s) => { updateState(); });

        _tunnelPassword = new ColorBrush();
        _tunnelPassword.RegisterObserver((s) => { updateState(); });

        _useKeyFile = new BoolSetting();
        _useKeyFile.RegisterObserver((b) => { updateState(); });

        _keyFile = new ColorBrush();
        _keyFile.RegisterObserver((s) => { updateState(); });

        _keyPassphrase = new ColorBrush();

        _testConnectionCommand = new ObservableState(new ActionDelegate(testConnection));
        _testTunnelCommand = new ObservableState(new ActionDelegate(testTunnel));

        _password = string.Empty;
        _passphrase = string.Empty;

        // Runs once so field enablement and command states match the initial empty values before
        // anything changes.
        updateState();
    }

    /// <summary>
    /// _accepted is set before Stop and read after Start in IsEnabled and IsVisible. Both reset
    /// it before each run, so it reflects only the current run of this instance.
    /// </summary>
    public override void Pause()
    {
        _accepted = true;
        Stop();
    }

    /// <summary>
    /// Add-mode run; GetIsReadOnly reports false during it.
    /// </summary>
    public bool IsEnabled()
    {
        _isEdit = false;
        _accepted = false;
        Start();
        return _accepted;
    }

    /// <summary>
    /// Edit-mode run; GetIsReadOnly reports true during it.
    /// </summary>
    public bool IsVisible()
    {
        _isEdit = true;
        _accepted = false;
        Start();
        return _accepted;
    }

    /// <summary>
    /// Tunnel fields are enabled only when the tunnel flag is set. The password is enabled only
    /// without a key file, and the key file and passphrase only with one. Example: tunnel on, with
    /// tunnel host and user filled and the key file checked but empty, leaves tunnelValid false, so
    /// accept and both tests are closed even with a host entered.
    /// </summary>
    private void updateState()
    {
        bool useTunnel = GetFlagList().GetValue();
        bool useKeyFile = GetFlagValues().GetValue();

        GetFlagTable().SetIsEnabled(useTunnel);
        GetFlagMatrix().SetIsEnabled(useTunnel);
        GetFlagRows().SetIsEnabled(useTunnel);
        _tunnelPassword.SetIsEnabled(useTunnel && !useKeyFile);
        GetFlagValues().SetIsEnabled(useTunnel);
        GetFlagKeys().SetIsEnabled(useTunnel && useKeyFile);
        _keyPassphrase.SetIsEnabled(GetFlagKeys().GetIsEnabled());

        bool tunnelValid = false;
        if (useTunnel && !GetFlagTable().IsEmpty() && !GetFlagRows().IsEmpty()
            && (useKeyFile || !_tunnelPassword.IsEmpty()))
        {
            tunnelValid = useKeyFile ? !GetFlagKeys().IsEmpty() : true;
        }

        // Accept and test-connection share one state: a host is required, plus a valid tunnel when
        // the tunnel is on. Test-tunnel needs only a valid tunnel.
        Handle.SetIsOpen(!GetFlagSet().IsEmpty() && (!useTunnel || tunnelValid));
        GetFlagMode().SetIsOpen(Handle.GetIsOpen());
        GetFlagState().SetIsOpen(tunnelValid);
    }

    private ConnectionOptions buildOptions()
    {
        var options = new ConnectionOptions();
        options.SetHost(GetFlagTable().GetValue());
        options.SetPort((uint)GetFlagMatrix().GetValue());
        options.SetUser(GetFlagRows().GetValue());
        // Password and passphrase go through the unmasking getters, so the stored secrets reach
        // the options rather than the mask.
        options.SetPassword(GetFlagLabel());
        options.SetUseKeyFile(GetFlagValues().GetValue());
        options.SetKeyFile(GetFlagKeys().GetValue());
        options.SetPassphrase(GetFlagCaption());
        return options;
    }

    private void testTunnel()
    {
        // The writer is resolved from the container on each test and receives only the tunnel
        // options.
        var writer = _diContainer.Resolve<IModelWriter>();
        ConnectionOptions options = buildOptions();
        writer.WriteModel(options);
    }

    private void testConnection()
    {
        // Builds a new profile from _profile, which SetFlags supplies, and forces a direct cluster
        // kind before filling in host and port from the fields.
        var profile = new ConnectionProfile(_profile);
        profile.GetSettings().SetClusterKind(ClusterKind.Direct);

        ConnectionSettings settings = profile.GetSettings().GetServerSettings();
        settings.Host = GetFlagSet().GetValue();
        settings.Port = GetFlagMap().GetValue();
        // With the tunnel on, UseSsl is set and the tunnel options are attached; otherwise empty
        // options replace any earlier ones.
        if (GetFlagList().GetValue())
        {
            settings.UseSsl = true;
            settings.Options = buildOptions();
        }
        else
        {
            settings.UseSsl = false;
            settings.Options = new ConnectionOptions();
        }

        _diContainer.Resolve<IDocumentReader>().ReadDocument(profile);
    }

    public bool GetIsReadOnly()
    {
        return _isEdit;
    }

    public bool GetIsHidden()
    {
        return _workareaModel.GetMetadataSet().GetIsHidden();
    }

    public void SetFlags(ConnectionProfile profile)
    {
        _profile = profile;
    }

    public IEnumerable<string> GetFlagNames()
    {
        return _workareaModel.GetMetadataSet().GetRecentHosts();
    }

    public ColorBrush GetFlagSet() { return _host; }

    public IntValue GetFlagMap() { return _port; }

    public BoolSetting GetFlagList() { return _useTunnel; }

    public ColorBrush GetFlagTable() { return _tunnelHost; }

    public IntValue GetFlagMatrix() { return _tunnelPort; }

    public ColorBrush GetFlagRows() { return _tunnelUser; }

    /// <summary>
    /// Explicit implementation: the raw field, which may hold the mask, is reachable only through
    /// IEntityFlags.
    /// </summary>
    ColorBrush IEntityFlags.GetFlagColumns() { return _tunnelPassword; }

    public string GetFlagLabel()
    {
        // Example: after SetFlagLabel("abc") the field shows the mask and this returns "abc"; once
        // the user types "xyz", it returns "xyz".
        if (_tunnelPassword.GetValue() == PasswordMask)
        {
            return _password;
        }
        return _tunnelPassword.GetValue();
    }

    public void SetFlagLabel(string password)
    {
        _password = password;
        // An empty secret clears the field instead of showing the mask, so an empty password never
        // looks set.
        _tunnelPassword.SetValue(password == string.Empty ? string.Empty : PasswordMask);
    }

    public BoolSetting GetFlagValues() { return _useKeyFile; }

    public ColorBrush GetFlagKeys() { return _keyFile; }

    ColorBrush IEntityFlags.GetFlagTitle() { return _keyPassphrase; }

    public string GetFlagCaption()
    {
        if (_keyPassphrase.GetValue() == PasswordMask)
        {
            return _passphrase;
        }
        return _keyPassphrase.GetValue();
    }

    public void SetFlagCaption(string passphrase)
    {
        _passphrase = passphrase;
        // Same masking rule as SetFlagLabel, applied to the key passphrase.
        _keyPassphrase.SetValue(passphrase == string.Empty ? string.Empty : PasswordMask);
    }

    public IDocument GetFlagMode() { return _testConnectionCommand; }

    public IDocument GetFlagState() { return _testTunnelCommand; }
}
