/// <summary>
/// Adapts a toolbar bar item to the column-view interface and holds three multicast handler lists.
/// BarItemAdapter2 maps name to the caption, text to the hint, and the enabled and hidden flags to
/// the item's Enabled and Visibility properties. A click on the item runs Clear, which asks the
/// veto handlers first and, if none cancels, calls the change handlers. ScopeSelectionDialog is a
/// modal confirmation dialog whose combo box picks one of three SelectionScope values by its
/// display text. ConnectionSettingsMapper2 copies a connection settings object into an IPageDetails
/// by mode. The file also holds a sort-direction formatter, persisted batch options and an icon
/// page item with a fixed eight-node data source.
/// </summary>
internal sealed class BarItemAdapter2 : IColumnView, IPageFlags {
    /// <summary>
    /// Raised only by SetHidden; SetEnabled can change Visibility when hideWhenDisabled is set, but
    /// it does not raise this event.
    /// </summary>
    private VisibilityChangedHandler visibilityChanged;

    /// <summary>
    /// Clear hands every subscriber the same cancel flag by ref, so one subscriber that sets it to
    /// true stops the change handlers, and later subscribers see the value earlier ones left.
    /// </summary>
    private VetoHandler vetoHandlers;

    private ValueChangedCallback changeHandlers;

    private readonly DevExpress.XtraBars.BarItem barItem;

    private readonly bool hideWhenDisabled;

    /// <summary>
    /// Subscribing OnItemClick makes the bar item hold a delegate to this adapter, so the adapter
    /// stays reachable for as long as the item keeps that subscription.
    /// </summary>
    public BarItemAdapter2(DevExpress.XtraBars.BarItem item, bool hideWhenDisabled = false) {
        if (item == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399705450));
        }

        barItem = item;
        this.hideWhenDisabled = hideWhenDisabled;
        barItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnItemClick);
    }

    /// <summary>
    /// A click does not touch the bar item itself; it only runs the veto-then-change sequence in
    /// Clear.
    /// </summary>
    private void OnItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        Clear();
    }

    public string GetName() {
        return barItem.Caption;
    }

    public void SetName(string name) {
        barItem.Caption = name;
    }

    public bool IsEnabled() {
        return barItem.Enabled;
    }

    /// <summary>
    /// When hideWhenDisabled is set, visibility follows the flag: SetEnabled(false) also sets
    /// Visibility to Never, and SetEnabled(true) sets it to Always.
    /// </summary>
    public void SetEnabled(bool enabled) {
        barItem.Enabled = enabled;
        if (hideWhenDisabled) {
            barItem.Visibility = enabled ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }

    public bool IsHidden() {
        return barItem.Visibility == DevExpress.XtraBars.BarItemVisibility.Always;
    }

    /// <summary>
    /// The event fires after Visibility is assigned, so handlers read the new value, and it fires
    /// even when the value does not change.
    /// </summary>
    public void SetHidden(bool hidden) {
        barItem.Visibility = hidden ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        visibilityChanged?.Invoke(this);
    }

    /// <summary>
    /// Locking is not supported: IsLocked always returns false and SetLocked ignores its argument.
    /// </summary>
    public bool IsLocked() {
        return false;
    }

    public void SetLocked(bool locked) {
    }

    public void AddHandler(VisibilityChangedHandler handler) {
        visibilityChanged += handler;
    }

    public void RemoveHandler(VisibilityChangedHandler handler) {
        visibilityChanged -= handler;
    }

    public void Reset() {
    }

    /// <summary>
    /// Nothing is stored or reset here. If no veto handlers are registered, the change handlers run
    /// unconditionally; if one sets cancel, the method returns before any change handler runs.
    /// </summary>
    public void Clear() {
        if (vetoHandlers != null) {
            bool cancel = false;
            vetoHandlers(this, ref cancel);
            if (cancel)
                return;
        }

        if (changeHandlers != null) {
            changeHandlers(this);
        }
    }

    public string GetText() {
        return barItem.Hint;
    }

    public void SetText(string text) {
        barItem.Hint = text;
    }

    public void AddVetoHandler(VetoHandler handler) {
        vetoHandlers += handler;
    }

    public void RemoveVetoHandler(VetoHandler handler) {
        vetoHandlers -= handler;
    }

    public void AddChangeHandler(ValueChangedCallback handler) {
        changeHandlers += handler;
    }

    public void RemoveChangeHandler(ValueChangedCallback handler) {
        changeHandlers -= handler;
    }
}

/// <summary>
/// Shows a message and, optionally, a scope combo, and returns OK or not. The chosen scope is read
/// back by comparing the combo's text with the same lookup strings that filled it.
/// </summary>
internal sealed class ScopeSelectionDialog : ConfirmationDialog2, IConnectionSession, System.IDisposable {
    private bool scopeEnabled;

    private System.ComponentModel.IContainer components;

    public DevExpress.XtraEditors.ComboBoxEdit scopeCombo;

    private DevExpress.XtraEditors.LabelControl scopeLabel;

    private DevExpress.XtraEditors.PanelControl headerPanel;

    private DevExpress.XtraEditors.LabelControl messageLabel;

    private DevExpress.XtraEditors.PictureEdit iconPicture;

    /// <summary>
    /// Calling SetSessionActive(false) here means a new dialog lists only the first two scope
    /// entries until a caller asks for the third.
    /// </summary>
    public ScopeSelectionDialog(DialogContext context, System.Windows.Forms.Form owner) : base(context, owner) {
        InitializeComponent();
        SetSessionActive(false);
    }

    /// <summary>
    /// Rebuilds the list from scratch each call, so calling it repeatedly creates no duplicate
    /// entries; it then selects the first entry.
    /// </summary>
    public void SetSessionActive(bool includeFiltered) {
        scopeCombo.Properties.Items.Clear();
        scopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723116));
        scopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723101));
        if (includeFiltered) {
            scopeCombo.Properties.Items.Add(StringLookup.GetString(-1399723059));
        }

        scopeCombo.Text = StringLookup.GetString(-1399723116);
    }

    /// <summary>
    /// Each showing resets the combo to the first entry, so a scope set earlier with SetScope is
    /// not what the user sees. Blocks until the dialog closes and returns true only for
    /// DialogResult.OK.
    /// </summary>
    public bool OpenSession(string message, bool showScope) {
        scopeEnabled = showScope;
        messageLabel.Text = message;
        scopeCombo.Text = StringLookup.GetString(-1399723116);
        scopeLabel.Visible = showScope;
        scopeCombo.Visible = showScope;
        return base.ShowDialog() == System.Windows.Forms.DialogResult.OK;
    }

    /// <summary>
    /// When the scope combo was hidden in the last OpenSession, the result is Current regardless of
    /// the combo text; any text that matches neither of the other two entries also gives Current.
    /// </summary>
    public SelectionScope GetSessionInfo() {
        if (!scopeEnabled) {
            return SelectionScope.Current;
        }

        string text = scopeCombo.Text;
        if (text == StringLookup.GetString(-1399723101)) {
            return SelectionScope.All;
        }

        if (text == StringLookup.GetString(-1399723059)) {
            return SelectionScope.Filtered;
        }

        return SelectionScope.Current;
    }

    /// <summary>
    /// Writes the display text directly and does not check that the entry is in the current item
    /// list; values outside the three cases throw.
    /// </summary>
    public void SetScope(SelectionScope scope) {
        switch (scope) {
            case SelectionScope.Current:
                scopeCombo.Text = StringLookup.GetString(-1399723116);
                break;
            case SelectionScope.All:
                scopeCombo.Text = StringLookup.GetString(-1399723101);
                break;
            case SelectionScope.Filtered:
                scopeCombo.Text = StringLookup.GetString(-1399723059);
                break;
            default:
                throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399731883), scope, null);
        }
    }

    /// <summary>
    /// Only the designer container is disposed here; the base class handles the rest.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style layout: BeginInit and SuspendLayout calls are paired with EndInit and
    /// ResumeLayout at the end. The buttons and both panels come from the base class, and the
    /// 119-pixel content panel plus the 50-pixel button panel give the 169-pixel client height.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScopeSelectionDialog));
        scopeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        scopeLabel = new DevExpress.XtraEditors.LabelControl();
        headerPanel = new DevExpress.XtraEditors.PanelControl();
        messageLabel = new DevExpress.XtraEditors.LabelControl();
        iconPicture = new DevExpress.XtraEditors.PictureEdit();
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)scopeCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)headerPanel).BeginInit();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)iconPicture.Properties).BeginInit();
        SuspendLayout();
        // buttonPanel
        buttonPanel.Location = new System.Drawing.Point(0, 119);
        buttonPanel.Size = new System.Drawing.Size(545, 50);
        // contentPanel
        contentPanel.Controls.Add(headerPanel);
        contentPanel.Controls.Add(scopeCombo);
        contentPanel.Controls.Add(scopeLabel);
        contentPanel.Size = new System.Drawing.Size(545, 119);
        contentPanel.TabIndex = 0;
        // okButton
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        okButton.Location = new System.Drawing.Point(377, 13);
        okButton.TabIndex = 1;
        okButton.Text = StringLookup.GetString(-1399657717);
        // cancelButton
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(458, 13);
        cancelButton.TabIndex = 2;
        cancelButton.Text = StringLookup.GetString(-1399657726);
        // scopeCombo
        scopeCombo.EditValue = string.Empty;
        scopeCombo.Location = new System.Drawing.Point(108, 82);
        scopeCombo.Margin = new System.Windows.Forms.Padding(4);
        scopeCombo.Name = StringLookup.GetString(-1399723893);
        scopeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        scopeCombo.Properties.Appearance.Options.UseFont = true;
        scopeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        scopeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        scopeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        scopeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        scopeCombo.Size = new System.Drawing.Size(425, 25);
        scopeCombo.TabIndex = 14;
        // scopeLabel
        scopeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        scopeLabel.Location = new System.Drawing.Point(12, 86);
        scopeLabel.Name = StringLookup.GetString(-1399723880);
        scopeLabel.Size = new System.Drawing.Size(67, 16);
        scopeLabel.TabIndex = 13;
        scopeLabel.Text = StringLookup.GetString(-1399731880);
        // headerPanel
        headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        headerPanel.Controls.Add(messageLabel);
        headerPanel.Controls.Add(iconPicture);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Name = StringLookup.GetString(-1399731862);
        headerPanel.Size = new System.Drawing.Size(545, 75);
        headerPanel.TabIndex = 15;
        // messageLabel
        messageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        messageLabel.Location = new System.Drawing.Point(66, 0);
        messageLabel.Margin = new System.Windows.Forms.Padding(4);
        messageLabel.Name = StringLookup.GetString(-1399657363);
        messageLabel.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
        messageLabel.Size = new System.Drawing.Size(479, 75);
        messageLabel.TabIndex = 3;
        messageLabel.Text = StringLookup.GetString(-1399657358);
        // iconPicture
        iconPicture.Dock = System.Windows.Forms.DockStyle.Left;
        iconPicture.EditValue = resources.GetObject(StringLookup.GetString(-1399657411));
        iconPicture.Location = new System.Drawing.Point(0, 0);
        iconPicture.Margin = new System.Windows.Forms.Padding(4);
        iconPicture.Name = StringLookup.GetString(-1399657390);
        iconPicture.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        iconPicture.Properties.Appearance.Options.UseBackColor = true;
        iconPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        iconPicture.Properties.ReadOnly = true;
        iconPicture.Size = new System.Drawing.Size(66, 75);
        iconPicture.TabIndex = 2;
        // ScopeSelectionDialog
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(545, 169);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        HelpButton = true;
        Name = StringLookup.GetString(-1399731841);
        Text = StringLookup.GetString(-1399657064);
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)scopeCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)headerPanel).EndInit();
        headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)iconPicture.Properties).EndInit();
        ResumeLayout(false);
    }
}

internal static class ConnectionSettingsMapper2 {
    /// <summary>
    /// The default case throws before any details setter runs, so an unknown mode leaves details
    /// untouched. A later failure in the cache switch happens after most fields are already
    /// written.
    /// </summary>
    public static void ApplyConnectionSettings(ConnectionSettings7 settings, IPageDetails details) {
        System.Nullable<bool> cacheEnabled;
        ConnectionMode mode = settings.GetMode();
        switch (mode) {
            case ConnectionMode.StandaloneHost:
                details.SetMode(ServerMode.StandaloneHost);
                ConnectionInfo standalone = ToConnectionInfo(settings.PrimaryEntry);
                details.SetLayout(standalone);
                break;
            case ConnectionMode.ShardRouter:
                details.SetMode(ServerMode.ShardRouter);
                ConnectionInfo router = ToConnectionInfo(settings.PrimaryEntry);
                details.SetLayout(router);
                break;
            case ConnectionMode.ReplicaSet:
                {
                    details.SetMode(ServerMode.ReplicaSet);
                    // SetLayout is called once per entry, in GetItems order; an empty list makes
                    // no SetLayout call at all.
                    foreach (ConnectionSettings5 entry in settings.GetItems()) {
                        ConnectionInfo member = ToConnectionInfo(entry);
                        details.SetLayout(member);
                    }

                    details.SetReplicaSetName(settings.GetFilter());
                    details.SetAlignment(ToReadPreference(settings.GetScope()));
                    break;
                }

            case ConnectionMode.DnsSrv:
                details.SetMode(ServerMode.MongoSrv);
                details.SetText(settings.GetFragment());
                details.SetReplicaSetName(settings.GetFilter());
                details.SetAlignment(ToReadPreference(settings.GetScope()));
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }

        // The auth mechanism and the fields below are applied for every mode, after the
        // mode-specific part.
        details.SetBorder(ToAuthMechanism(settings.ProxyKind));
        // Without a proxy, name and label are blanked but the placeholder keeps whatever value
        // details already had.
        if (settings.HasProxy()) {
            details.SetName(settings.Endpoint);
            details.SetLabel(settings.Directory);
            details.SetPlaceholder(settings.DefaultUser);
        } else {
            details.SetName(string.Empty);
            details.SetLabel(string.Empty);
        }

        details.SetIsEnabled(settings.UseCredentials);
        details.SetHint(settings.ClientId);
        details.SetNote(settings.Secret);
        details.SetCaption(settings.Token);
        details.SetIsVisible(settings.UseSsl);
        details.SetTooltip(settings.Label);
        details.SetWidth(settings.KeepAliveSeconds);
        details.SetHeight(settings.SessionSeconds);
        // Maps the three-state mode onto bool?: True gives true, False gives false, and NotSet
        // gives null.
        switch (settings.CacheMode) {
            case CacheMode.True:
                cacheEnabled = true;
                break;
            case CacheMode.False:
                cacheEnabled = false;
                break;
            case CacheMode.NotSet:
                cacheEnabled = null;
                break;
            default:
                throw new System.InvalidOperationException();
        }

        details.SetIsSelected(cacheEnabled);
    }

    /// <summary>
    /// One-to-one by member name; only the ReplicaSet and DnsSrv branches use it.
    /// </summary>
    private static ReadPreference2 ToReadPreference(DisplayMode mode) {
        switch (mode) {
            case DisplayMode.Unspecified:
                return ReadPreference2.Unspecified;
            case DisplayMode.Primary:
                return ReadPreference2.Primary;
            case DisplayMode.Secondary:
                return ReadPreference2.Secondary;
            case DisplayMode.PrimaryPreferred:
                return ReadPreference2.PrimaryPreferred;
            case DisplayMode.SecondaryPreferred:
                return ReadPreference2.SecondaryPreferred;
            case DisplayMode.Nearest:
                return ReadPreference2.Nearest;
            default:
                throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399443451));
        }
    }

    /// <summary>
    /// Builds the info from host and port, then copies each ExtraSettings field into a setter; the
    /// port is narrowed with an explicit int cast.
    /// </summary>
    private static ConnectionInfo ToConnectionInfo(ConnectionSettings5 settings) {
        ConnectionInfo info = new ConnectionInfo(settings.GetHost(), settings.GetPort());
        info.SetUseTls(settings.ExtraFlag);
        info.SetUsername(settings.ExtraSettings.Host);
        info.SetSshPort((int)settings.ExtraSettings.Port);
        info.SetPassword(settings.ExtraSettings.UserName);
        info.SetAuthSource(settings.ExtraSettings.Password);
        info.SetUseSsh(settings.ExtraSettings.UseSsl);
        info.SetReplicaSet(settings.ExtraSettings.Database);
        info.SetDatabase(settings.ExtraSettings.Collection);
        return info;
    }

    /// <summary>
    /// One-to-one by member name; any other value throws.
    /// </summary>
    private static AuthMechanism ToAuthMechanism(MongoRole role) {
        switch (role) {
            case MongoRole.None:
                return AuthMechanism.None;
            case MongoRole.MONGODB_CR:
                return AuthMechanism.MONGODB_CR;
            case MongoRole.MONGODB_AWS:
                return AuthMechanism.MONGODB_AWS;
            case MongoRole.SCRAM_SHA_1:
                return AuthMechanism.SCRAM_SHA_1;
            case MongoRole.SCRAM_SHA_256:
                return AuthMechanism.SCRAM_SHA_256;
            case MongoRole.PLAIN:
                return AuthMechanism.PLAIN;
            case MongoRole.GSSAPI:
                return AuthMechanism.GSSAPI;
            case MongoRole.X509:
                return AuthMechanism.X509;
            default:
                throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399443448));
        }
    }
}

internal static class SortDirectionFormatter {
    /// <summary>
    /// Unknown gives an empty string, Up and Down give looked-up text, and any other value throws.
    /// </summary>
    internal static string GetSortDirectionText(SortDirection direction) {
        switch (direction) {
            case SortDirection.Unknown:
                return string.Empty;
            case SortDirection.Up:
                return StringLookup.GetString(-1399452884);
            case SortDirection.Down:
                return StringLookup.GetString(-1399452875);
            default:
                throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399452872), direction, null);
        }
    }

}

/// <summary>
/// A new instance defaults to a batch size of 100, disabled, and an empty entry collection.
/// </summary>
[Priority(1)]
internal sealed class BatchOptions : IEntityWriter {
    private int batchSize;

    private bool enabled;

    private ItemCollection4<ViewOptions2> entries;

    public BatchOptions() {
        SetBatchSize(100);
        SetEnabled(false);
        SetEntries(new ItemCollection4<ViewOptions2>());
    }

    /// <summary>
    /// Must use the same key strings as LoadFrom, or saved values will not be read back.
    /// </summary>
    public void SaveTo(ISettingsWriter writer) {
        writer.SetIntFlag(StringLookup.GetString(-1399708210), GetBatchSize(), false);
        writer.SetBool(StringLookup.GetString(-1399708199), GetEnabled());
        GetEntries().SaveTo(writer);
    }

    /// <summary>
    /// A missing batch size falls back to the current value, such as 100 on a fresh instance, but a
    /// missing enabled flag falls back to false. So after SetEnabled(true), loading a store without
    /// that key leaves it disabled.
    /// </summary>
    public void LoadFrom(ISettingsStore reader, int version) {
        SetBatchSize(reader.GetInt(StringLookup.GetString(-1399708210), GetBatchSize()));
        SetEnabled(reader.GetBool(StringLookup.GetString(-1399708199), false));
        GetEntries().LoadFrom(reader, version);
    }

    /// <summary>
    /// Only renames within the entry collection; batch size and the enabled flag are unaffected.
    /// </summary>
    internal void Assign(string oldKey, string newKey) {
        GetEntries().RenameKey(oldKey, newKey);
    }

    public int GetBatchSize() {
        return batchSize;
    }

    public void SetBatchSize(int value) {
        batchSize = value;
    }

    public bool GetEnabled() {
        return enabled;
    }

    public void SetEnabled(bool value) {
        enabled = value;
    }

    public ItemCollection4<ViewOptions2> GetEntries() {
        return entries;
    }

    private void SetEntries(ItemCollection4<ViewOptions2> value) {
        entries = value;
    }
}

internal sealed class IconPageItem : OwnedItemBase, IIndexProvider {
    /// <summary>
    /// Static, so one bitmap is shared by every instance; it is loaded on the first GetImage call
    /// and reused afterwards.
    /// </summary>
    private static System.Drawing.Bitmap cachedImage;

    internal IconPageItem(IDocumentEntry entry) : base(StringLookup.GetString(-1399453036), entry) {
    }

    /// <summary>
    /// Returns no menu entity.
    /// </summary>
    public override EntityBase GetMenu()
    {
        return null;
    }

    /// <summary>
    /// Builds a new eight-node list on each call. Nodes 0, 1, 3 and 4 are marked selected, node 4
    /// is also pinned, and nodes 2, 5, 6 and 7 keep their defaults.
    /// </summary>
    protected override ItemList GetDataSource() {
        MenuNode[] nodes = new MenuNode[8];
        NewFileCommand2 newFile = new NewFileCommand2();
        newFile.SetSelected(true);
        nodes[0] = newFile;
        ToolDescriptor tool = new ToolDescriptor();
        tool.SetSelected(true);
        nodes[1] = tool;
        nodes[2] = new ImageDescriptor2();
        DefaultLabelRule labelRule = new DefaultLabelRule();
        labelRule.SetSelected(true);
        nodes[3] = labelRule;
        IconTitleItem titleItem = new IconTitleItem();
        titleItem.SetSelected(true);
        titleItem.SetPinned(true);
        nodes[4] = titleItem;
        nodes[5] = new SaveShortcutItem();
        nodes[6] = new StaticImageItem();
        nodes[7] = ItemFactory.CreateBozItem();
        return new ItemList(nodes);
    }

    /// <summary>
    /// Child entries are built from this item and a fixed lookup key.
    /// </summary>
    public System.Collections.Generic.IEnumerable<ElementDescriptor> GetIndexes() {
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399659873));
    }

    public override System.Drawing.Image GetImage() {
        return cachedImage ?? (cachedImage = ImageResources7.LoadBitmap28());
    }

    public override string GetTooltip() {
        return StringLookup.GetString(-1399453024);
    }
}
