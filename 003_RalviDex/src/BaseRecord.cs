using System;

/// <summary>
/// Base of the stored application options (IItemVisitor side of OptionsBase, same keys). The
/// trial dates and the registration key are stored as they are.
/// </summary>
internal abstract class BaseRecord : IItemVisitor
{
	private bool confirmExit;

	private bool showStartPage;

	private bool showPasswordsOnInput;

	private readonly WindowState mainFormOptions;

	private readonly ExplorerSettings explorerOptions;

	private readonly DefaultEditorSettings scriptEditorOptions;

	private readonly SettingsStore visualOptions;

	private string registrationKey;

	private DateTime firstRunDate;

	private bool modified;

	private bool firstStart;

	private bool freewareNoticeShown;

	private DateTime lastReminderDate;

	private int updateCheckInterval;

	private DateTime lastUpdateCheck;

	private int version;

	/// <summary>
	/// Both settings objects are required; loading fills these same instances.
	/// </summary>
	protected BaseRecord(ExplorerSettings explorerOptions, DefaultEditorSettings scriptEditorOptions)
	{
		if (explorerOptions == null)
		{
			throw new ArgumentNullException("explorerOptions");
		}
		if (scriptEditorOptions == null)
		{
			throw new ArgumentNullException("scriptEditorOptions");
		}
		this.mainFormOptions = new WindowState();
		this.explorerOptions = explorerOptions;
		this.scriptEditorOptions = scriptEditorOptions;
		this.visualOptions = new SettingsStore();
		this.confirmExit = true;
		this.showStartPage = true;
		this.showPasswordsOnInput = true;
		this.firstRunDate = DateTime.MinValue;
		this.registrationKey = string.Empty;
		this.lastReminderDate = DateTime.MinValue;
		this.firstStart = true;
		this.updateCheckInterval = 5;
		this.lastUpdateCheck = new DateTime(2015, 1, 1);
	}

	/// <summary>
	/// Called when no stored options exist; subclasses reset their sections.
	/// </summary>
	public virtual void Reset()
	{
	}

	public virtual void Serialize(IOptionsWriter writer)
	{
		writer.WriteObject("MainFormOptions", this.mainFormOptions);
		writer.WriteObject("DBExplorerOptions", this.explorerOptions);
		writer.WriteObject("ScriptEditorOptions", this.scriptEditorOptions);
		writer.SetBool("ConfirmExit", this.confirmExit);
		writer.SetBool("ShowStartPage", this.showStartPage);
		writer.SetBool("ShowPasswordsOnInput", this.showPasswordsOnInput);
		writer.WriteObject("VisualOptions", this.visualOptions);
		writer.WriteString("LicenseKey", this.registrationKey, false);
		writer.imethod_12("FirstRun", this.firstRunDate);
		if (this.lastReminderDate != DateTime.MinValue)
		{
			writer.imethod_12("BuyReminderShowDate", this.lastReminderDate);
		}
		// Always saved as false: after the first save the first-start flag is off.
		writer.SetBool("FirstStartOfPaidVersion", false);
		writer.SetBool("ProFeaturesDisabledMessageShown", this.freewareNoticeShown);
		writer.WriteInt("CheckUpdatesInterval", this.updateCheckInterval, false);
		writer.imethod_12("LastUpdateCheckDate", this.lastUpdateCheck);
	}

	public virtual void Deserialize(IOptionsReader reader, int version)
	{
		reader.ReadObject(this.mainFormOptions, "MainFormOptions", false);
		// Before version 4 the explorer settings keep their constructor values.
		if (version >= 4)
		{
			reader.ReadObject(this.explorerOptions, "DBExplorerOptions", false);
		}
		reader.ReadObject(this.scriptEditorOptions, "ScriptEditorOptions", false);
		this.confirmExit = reader.ReadBool("ConfirmExit", true);
		this.showStartPage = reader.ReadBool("ShowStartPage", true);
		this.showPasswordsOnInput = reader.ReadBool("ShowPasswordsOnInput", true);
		reader.ReadObject(this.visualOptions, "VisualOptions", false);
		this.registrationKey = reader.ReadString("LicenseKey", string.Empty, false);
		// Before version 3 these keys are absent and the constructor values stay.
		if (version >= 3)
		{
			this.firstRunDate = reader.imethod_18("FirstRun", DateTime.MinValue).Date;
			this.lastReminderDate = reader.imethod_17("BuyReminderShowDate", this.lastReminderDate).Date;
			this.firstStart = reader.ReadBool("FirstStartOfPaidVersion", true);
		}
		this.freewareNoticeShown = reader.ReadBool("ProFeaturesDisabledMessageShown", false);
		this.updateCheckInterval = reader.ReadInt("CheckUpdatesInterval", this.updateCheckInterval);
		if (this.updateCheckInterval < 1)
		{
			this.updateCheckInterval = 5;
		}
		this.lastUpdateCheck = reader.imethod_18("LastUpdateCheckDate", DateTime.Now);
		this.version = version;
	}

	void IItemVisitor.SaveSettings(IOptionsWriter writer)
	{
		this.Serialize(writer);
	}

	void IItemVisitor.LoadSettings(IOptionsReader reader, int version)
	{
		this.Deserialize(reader, version);
	}

	/// <summary>
	/// Stored options of version 3 or later carry a checksum.
	/// </summary>
	public bool HasChecksum()
	{
		return this.version >= 3;
	}

	/// <summary>
	/// Set when the stored checksum did not match; the first-run date is then unknown and
	/// start-up takes the fixed upgrade date.
	/// </summary>
	public bool IsUpgrade()
	{
		return this.modified;
	}

	public void SetModified(bool value)
	{
		this.modified = value;
	}

	public bool IsFirstLaunch()
	{
		return this.firstStart;
	}

	public bool AlwaysShowRegistration()
	{
		return this.firstStart;
	}

	public bool ConfirmExit()
	{
		return this.confirmExit;
	}

	public void SetConfirmExit(bool value)
	{
		this.confirmExit = value;
	}

	public bool ShowStartPageOnStartup()
	{
		return this.showStartPage;
	}

	public void SetShowStartPage(bool value)
	{
		this.showStartPage = value;
	}

	public bool ShowPasswordsOnInput()
	{
		return this.showPasswordsOnInput;
	}

	public void SetShowPasswordsOnInput(bool value)
	{
		this.showPasswordsOnInput = value;
	}

	public WindowState GetMainFormOptions()
	{
		return this.mainFormOptions;
	}

	public ExplorerSettings GetExplorerSettings()
	{
		return this.explorerOptions;
	}

	public ExplorerSettings GetExplorerOptions()
	{
		return this.explorerOptions;
	}

	public DefaultEditorSettings GetScriptEditorOptions()
	{
		return this.scriptEditorOptions;
	}

	public SettingsStore EditorOptions
	{
		get
		{
			return this.visualOptions;
		}
	}

	public string RegistrationKey()
	{
		return this.registrationKey;
	}

	public void SetRegistrationKey(string value)
	{
		this.registrationKey = value;
	}

	/// <summary>
	/// The key entered on the registration page.
	/// </summary>
	public void SetSearchText(string value)
	{
		this.registrationKey = value;
	}

	public DateTime FirstRunDate()
	{
		return this.firstRunDate;
	}

	public void SetFirstRunDate(DateTime value)
	{
		this.firstRunDate = value;
	}

	public bool FreewareNoticeShown()
	{
		return this.freewareNoticeShown;
	}

	public void SetFreewareNoticeShown(bool value)
	{
		this.freewareNoticeShown = value;
	}

	public DateTime LastReminderDate()
	{
		return this.lastReminderDate;
	}

	public void SetLastReminderDate(DateTime value)
	{
		this.lastReminderDate = value;
	}

	public int UpdateCheckInterval()
	{
		return this.updateCheckInterval;
	}

	public void SetUpdateCheckInterval(int value)
	{
		this.updateCheckInterval = value;
	}

	public DateTime LastUpdateCheck()
	{
		return this.lastUpdateCheck;
	}

	public void SetLastUpdateCheck(DateTime value)
	{
		this.lastUpdateCheck = value;
	}
}
