using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Options dialog model over the application options (values are read when the dialog opens and
/// written back on OK, then saved). Slots as SettingsFormBinder and ControlBinderBase bind them:
/// Category the page; Key/Entries the table editor's default tab; Icon/Logo/Badge the mongodump,
/// mongorestore and mongotop folders; Shade/Hue/Tone the array-length, document and binary
/// captions in the table view, Glow "expand collections on connect"; Cover the update check
/// interval (days); Poster the UUID encoding, Thumbnail the date format, Texture/Atlas the data
/// font and size, Preview the field order; Weight "do not load documents automatically"; the shell
/// options: Tint abort on error, Height no command details, Scale no warnings, Depth F5 runs,
/// Frame/Sprite the shell font, Lines the startup scripts (Version the one selected, Anchor1/2 add
/// and remove one); Palette the operation monitor refresh (seconds). Items the server order,
/// Enabled "show passwords", Options the visual theme, Filters the font size, IsActive "settings
/// for all users".
/// </summary>
internal class MongoOptionsPresenter : CommandBase, IThemeSet, IRequestPipeline, IExtendedPipeline
{
	private static readonly string[] ServerOrders = { "Alphabetical", "Order of registration" };

	private static readonly string[] FieldOrders = { "Natural order", "Sort by name", "Sort by projection and name" };

	private static readonly string[] UpdateIntervals = { "1", "5", "10", "30", "90" };

	private static readonly string[] FontSizes = { "8", "9", "10", "11", "12", "14", "16" };

	private readonly IWorkspace workspace;

	private readonly ChangeNotifier addScriptCommand;

	private readonly ChangeNotifier removeScriptCommand;

	private readonly StringValue dumpFolder = new StringValue(string.Empty);

	private readonly StringValue restoreFolder = new StringValue(string.Empty);

	private readonly StringValue topFolder = new StringValue(string.Empty);

	private readonly BooleanValue abortOnError = new BooleanValue(true);

	private readonly BooleanValue showArrayLength = new BooleanValue(true);

	private readonly BooleanValue showDocumentIcon = new BooleanValue(true);

	private readonly BooleanValue showBinaryIcon = new BooleanValue(true);

	private readonly BooleanValue expandCollections = new BooleanValue(false);

	private readonly StringValue updateInterval = new StringValue("5");

	private readonly StringValue uuidEncoding = new StringValue(string.Empty);

	private readonly StringValue dateFormat = new StringValue(string.Empty);

	private readonly StringListValue dataFont = new StringListValue(string.Empty);

	private readonly StringListValue dataFontSize = new StringListValue(string.Empty, FontSizes);

	private readonly StringValue fieldOrder = new StringValue(string.Empty);

	private readonly BooleanValue dontLoadDocuments = new BooleanValue(false);

	private readonly BooleanValue hideCommandDetails = new BooleanValue(false);

	private readonly BooleanValue hideWarnings = new BooleanValue(false);

	private readonly BooleanValue useF5 = new BooleanValue(false);

	private readonly StringListValue shellFont = new StringListValue(string.Empty);

	private readonly StringListValue shellFontSize = new StringListValue(string.Empty, FontSizes);

	private readonly IntSetting refreshSeconds = new IntSetting(1);

	private readonly StringListValue serverOrder = new StringListValue(ServerOrders[0], ServerOrders);

	private readonly BooleanValue showPasswords = new BooleanValue(false);

	private readonly StringListValue theme = new StringListValue(string.Empty, ThemeNames.All());

	private readonly StringListValue fontSize = new StringListValue(string.Empty, FontSizes);

	private readonly List<string> scripts = new List<string>();

	private SortKind category = SortKind.None;

	private string defaultTab = string.Empty;

	private string selectedScript = string.Empty;

	private bool allUsers;

	private SortChangedHandler2 scriptAdded;

	private TitleChangedHandler2 scriptRemoved;

	private SaveHandler scriptsChanged;

	private PushHandler pushed;

	public MongoOptionsPresenter(IWorkspace workspace)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		this.workspace = workspace;
		this.addScriptCommand = new ChangeNotifier(this.AddScript);
		this.removeScriptCommand = new ChangeNotifier(this.RemoveScript);
		string[] fonts = new InstalledFontCollection().Families.Select(family => family.Name).ToArray();
		this.dataFont.SetItems(fonts);
		this.shellFont.SetItems(fonts);
		this.Load();
	}

	protected override void OnRefreshing()
	{
		this.Load();
	}

	private ApplicationOptions Options()
	{
		return this.workspace.GetOptions();
	}

	private static string ToText(int value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}

	private static int ToNumber(string text, int fallback)
	{
		int value;
		return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && value > 0 ? value : fallback;
	}

	/// <summary>
	/// Reads every value from the options.
	/// </summary>
	private void Load()
	{
		ApplicationOptions options = this.Options();
		ViewSettings table = options.GetTableEditorOptions();
		UtilityToolSettings tools = options.GetMongoDumpRestoreOptions();
		ClusterViewSettings tree = options.GetAppSettings();
		ShellOptions shell = options.GetShellOptions();
		this.dumpFolder.SetCurrent(tools.DumpUtilityPath);
		this.restoreFolder.SetCurrent(tools.RestoreUtilityPath);
		this.topFolder.SetCurrent(tools.TopUtilityPath);
		this.showArrayLength.SetCurrent(table.ShowArrayLengthInTableView);
		this.showDocumentIcon.SetCurrent(table.ShowDocumentIconInTableView);
		this.showBinaryIcon.SetCurrent(table.ShowBinaryIconInTableView);
		this.expandCollections.SetCurrent(tree.ExpandCollectionsOnConnect);
		this.updateInterval.SetCurrent(ToText(options.GetCheckUpdatesInterval()));
		this.uuidEncoding.SetCurrent(UuidEncodingConverter.UuidEncodingDisplayName(table.UuidEncoding));
		this.dateFormat.SetCurrent(DateTimeFormatNames.DateTimeFormatToString(table.DateTimeFormat));
		this.dataFont.SetCurrent(table.FontName);
		this.dataFontSize.SetCurrent(ToText(table.FontSize));
		this.fieldOrder.SetCurrent(FieldOrders[Math.Max(0, Math.Min(FieldOrders.Length - 1, (int)table.FieldsOrderBy))]);
		this.dontLoadDocuments.SetCurrent(table.DontLoadDocumentsAutomatically);
		this.defaultTab = table.OpenOnPage.ToString();
		this.abortOnError.SetCurrent(shell.IsEnabled());
		this.hideCommandDetails.SetCurrent(shell.ShowNoticeEnabled());
		this.hideWarnings.SetCurrent(shell.IsCompact());
		this.useF5.SetCurrent(shell.IsVerbose());
		this.shellFont.SetCurrent(shell.GetFontFamily());
		this.shellFontSize.SetCurrent(ToText(shell.GetFontSize()));
		this.scripts.Clear();
		this.scripts.AddRange(shell.GetScanPaths());
		this.selectedScript = this.scripts.Count != 0 ? this.scripts[0] : string.Empty;
		this.refreshSeconds.SetCurrent(Math.Max(1, options.GetOperationMonitorOptions().GetDelay() / 1000));
		this.serverOrder.SetCurrent(ServerOrders[tree.SortOrder == ServerSortOrder.Alphabetical ? 0 : 1]);
		this.showPasswords.SetCurrent(options.GetShowPasswordsOnInput());
		this.theme.SetCurrent(options.GetVisualOptions().VisualTheme());
		this.fontSize.SetCurrent(ToText(options.GetVisualOptions().FontSize()));
		this.UpdateCommands();
	}

	/// <summary>
	/// OK: the view pushes its own values, then every value goes back to the options, which are
	/// saved.
	/// </summary>
	public override void Execute()
	{
		if (this.pushed != null)
		{
			this.pushed();
		}
		ApplicationOptions options = this.Options();
		ViewSettings table = options.GetTableEditorOptions();
		UtilityToolSettings tools = options.GetMongoDumpRestoreOptions();
		ClusterViewSettings tree = options.GetAppSettings();
		ShellOptions shell = options.GetShellOptions();
		tools.DumpUtilityPath = this.dumpFolder.Current() ?? string.Empty;
		tools.RestoreUtilityPath = this.restoreFolder.Current() ?? string.Empty;
		tools.TopUtilityPath = this.topFolder.Current() ?? string.Empty;
		table.ShowArrayLengthInTableView = this.showArrayLength.Current();
		table.ShowDocumentIconInTableView = this.showDocumentIcon.Current();
		table.ShowBinaryIconInTableView = this.showBinaryIcon.Current();
		tree.ExpandCollectionsOnConnect = this.expandCollections.Current();
		options.SetCheckUpdatesInterval(ToNumber(this.updateInterval.Current(), options.GetCheckUpdatesInterval()));
		table.UuidEncoding = UuidEncodingConverter.ParseUuidEncodingDisplayName(this.uuidEncoding.Current());
		table.DateTimeFormat = DateTimeFormatNames.ParseDateTimeFormat(this.dateFormat.Current());
		table.SetFont(string.IsNullOrEmpty(this.dataFont.Current()) ? table.FontName : this.dataFont.Current(), ToNumber(this.dataFontSize.Current(), table.FontSize));
		table.FieldsOrderBy = (FieldOrder)Math.Max(0, Array.IndexOf(FieldOrders, this.fieldOrder.Current()));
		table.DontLoadDocumentsAutomatically = this.dontLoadDocuments.Current();
		PageOpenMode tab;
		if (Enum.TryParse(this.defaultTab, out tab))
		{
			table.OpenOnPage = tab;
		}
		shell.SetEnabled(this.abortOnError.Current());
		shell.SetShowNotice(this.hideCommandDetails.Current());
		shell.SetCompact(this.hideWarnings.Current());
		shell.SetVerbose(this.useF5.Current());
		shell.GetScanPaths().Clear();
		foreach (string script in this.scripts)
		{
			shell.GetScanPaths().Add(script);
		}
		shell.Update(string.IsNullOrEmpty(this.shellFont.Current()) ? shell.GetFontFamily() : this.shellFont.Current(), ToNumber(this.shellFontSize.Current(), shell.GetFontSize()));
		options.GetOperationMonitorOptions().SetDelay(Math.Max(1, this.refreshSeconds.Current()) * 1000);
		tree.SortOrder = this.serverOrder.Current() == ServerOrders[0] ? ServerSortOrder.Alphabetical : ServerSortOrder.const_1;
		options.SetShowPasswordsOnInput(this.showPasswords.Current());
		options.GetVisualOptions().SetVisualTheme(string.IsNullOrEmpty(this.theme.Current()) ? options.GetVisualOptions().VisualTheme() : this.theme.Current());
		options.GetVisualOptions().SetFontSize(ToNumber(this.fontSize.Current(), options.GetVisualOptions().FontSize()));
		this.workspace.Save();
		this.Refreshed();
	}

	public void Category(SortKind kind) { this.category = kind; }

	public SortKind Category() { return this.category; }

	public ApplicationOptions Settings() { return this.Options(); }

	public string Key() { return this.defaultTab; }

	public void Key(string value) { this.defaultTab = value ?? string.Empty; }

	/// <summary>
	/// The table editor tabs a collection can open on.
	/// </summary>
	public IEnumerable<string> Entries() { return Enum.GetNames(typeof(PageOpenMode)); }

	public StringValue Icon() { return this.dumpFolder; }

	public StringValue Logo() { return this.restoreFolder; }

	public StringValue Badge() { return this.topFolder; }

	public BooleanValue Tint() { return this.abortOnError; }

	public BooleanValue Shade() { return this.showArrayLength; }

	public BooleanValue Hue() { return this.showDocumentIcon; }

	public BooleanValue Tone() { return this.showBinaryIcon; }

	public BooleanValue Glow() { return this.expandCollections; }

	public StringValue Cover() { return this.updateInterval; }

	public StringValue Poster() { return this.uuidEncoding; }

	public ICollection<string> Keywords()
	{
		return new[] { AuthenticationSetting.Native, AuthenticationSetting.DotNet, AuthenticationSetting.Java, AuthenticationSetting.Python }.Select(UuidEncodingConverter.UuidEncodingDisplayName).ToList();
	}

	public StringValue Thumbnail() { return this.dateFormat; }

	public ICollection<string> Aliases2()
	{
		return new[] { DateTimeFormat.UTC, DateTimeFormat.Local, DateTimeFormat.LocalIgnoreDaylightSaving }.Select(DateTimeFormatNames.DateTimeFormatToString).ToList();
	}

	public StringValue Preview() { return this.fieldOrder; }

	public IEnumerable<string> Summaries() { return FieldOrders; }

	public BooleanValue Weight() { return this.dontLoadDocuments; }

	public BooleanValue Height() { return this.hideCommandDetails; }

	public BooleanValue Depth() { return this.useF5; }

	public BooleanValue Scale() { return this.hideWarnings; }

	public IList<string> Lines() { return this.scripts; }

	public IToggleControl Anchor1() { return this.addScriptCommand; }

	public IToggleControl Anchor2() { return this.removeScriptCommand; }

	public string Version() { return this.selectedScript; }

	public void Version(string value)
	{
		this.selectedScript = value ?? string.Empty;
		this.UpdateCommands();
	}

	public StringListValue Frame() { return this.shellFont; }

	public StringListValue Sprite() { return this.shellFontSize; }

	public StringListValue Texture() { return this.dataFont; }

	public StringListValue Atlas() { return this.dataFontSize; }

	public IntSetting Palette() { return this.refreshSeconds; }

	public void Started(SortChangedHandler2 handler) { this.scriptAdded += handler; }

	public void Started2(SortChangedHandler2 handler) { this.scriptAdded -= handler; }

	public void Stopped(TitleChangedHandler2 handler) { this.scriptRemoved += handler; }

	public void Stopped2(TitleChangedHandler2 handler) { this.scriptRemoved -= handler; }

	public void Paused(SaveHandler handler) { this.scriptsChanged += handler; }

	public void Paused2(SaveHandler handler) { this.scriptsChanged -= handler; }

	public StringListValue Items() { return this.serverOrder; }

	public BooleanValue Enabled() { return this.showPasswords; }

	public OptionsBase Record() { return this.Options(); }

	/// <summary>
	/// Whether the settings are meant for all users of the computer.
	/// </summary>
	public bool IsActive() { return this.allUsers; }

	public void SetIsActive(bool value) { this.allUsers = value; }

	StringListValue IExtendedPipeline.Options() { return this.theme; }

	public StringListValue Filters() { return this.fontSize; }

	public void AddPushed(PushHandler handler) { this.pushed += handler; }

	public void RemovePushed(PushHandler handler) { this.pushed -= handler; }

	private void UpdateCommands()
	{
		this.removeScriptCommand.SetChecked(this.scripts.Contains(this.selectedScript));
	}

	/// <summary>
	/// Adds a startup script chosen in a file dialog.
	/// </summary>
	private void AddScript()
	{
		using (OpenFileDialog dialog = new OpenFileDialog { Filter = "JavaScript files (*.js)|*.js|All files (*.*)|*.*" })
		{
			if (dialog.ShowDialog() != DialogResult.OK || this.scripts.Contains(dialog.FileName))
			{
				return;
			}
			this.scripts.Add(dialog.FileName);
			this.selectedScript = dialog.FileName;
			if (this.scriptAdded != null)
			{
				this.scriptAdded(dialog.FileName);
			}
			this.RaiseScriptsChanged();
		}
	}

	private void RemoveScript()
	{
		string script = this.selectedScript;
		if (!this.scripts.Remove(script))
		{
			return;
		}
		this.selectedScript = this.scripts.Count != 0 ? this.scripts[0] : string.Empty;
		if (this.scriptRemoved != null)
		{
			this.scriptRemoved(script);
		}
		this.RaiseScriptsChanged();
	}

	private void RaiseScriptsChanged()
	{
		this.UpdateCommands();
		if (this.scriptsChanged != null)
		{
			this.scriptsChanged();
		}
	}
}
