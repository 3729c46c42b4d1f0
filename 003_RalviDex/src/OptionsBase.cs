/*
 * Keeps application-wide settings with defaults, writes them to an ISettingsWriter under fixed
 * keys, and reads them back from an ISettingsStore, skipping some keys when the stored schema
 * version is older. The explorer, editor and theme objects are fixed at construction and filled in
 * place when loading, while the scalar values are replaced through their setters. LoadFrom records
 * the version it was given, which IsSchemaVersion3OrLater then checks.
 */
using System;

public abstract class OptionsBase : IEntityWriter
{
    private bool confirmExit;
    private bool showStartPage;
    private bool showPasswordsOnInput;
    private WindowPlacement mainFormOptions;
    /// <summary>
    /// Readonly, so LoadFrom fills the existing object rather than swapping it.
    /// </summary>
    private readonly TreeViewSettings dbExplorerOptions;
    private readonly EditorSettings scriptEditorOptions;
    private readonly ThemeSettings visualOptions;
    private string licenseKey;
    private DateTime firstRun;
    /// <summary>
    /// Neither SaveTo nor LoadFrom touches this flag, so it is not persisted.
    /// </summary>
    private bool isModified;
    private bool firstStartOfPaidVersion;
    private bool proFeaturesDisabledMessageShown;
    private DateTime buyReminderShowDate;
    private int checkUpdatesInterval;
    private DateTime lastUpdateCheckDate;
    /// <summary>
    /// Stays 0 until LoadFrom runs, so IsSchemaVersion3OrLater returns false on a freshly built
    /// instance.
    /// </summary>
    private int schemaVersion;

    /// <summary>
    /// Both sub-settings objects are required because LoadFrom reads into them directly; null
    /// throws before any default is set.
    /// </summary>
    protected OptionsBase(TreeViewSettings dbExplorerOptions, EditorSettings scriptEditorOptions)
    {
        if (dbExplorerOptions == null)
        {
            throw new ArgumentNullException("dbExplorerOptions");
        }

        if (scriptEditorOptions == null)
        {
            throw new ArgumentNullException("scriptEditorOptions");
        }

        // The window placement is the only sub-settings object that a setter can replace later.
        this.SetMainFormOptions(new WindowPlacement());
        this.dbExplorerOptions = dbExplorerOptions;
        this.scriptEditorOptions = scriptEditorOptions;
        this.SetConfirmExit(true);
        this.SetShowStartPage(true);
        this.SetShowPasswordsOnInput(true);
        this.visualOptions = new ThemeSettings();
        // DateTime.MinValue marks the date as not yet set; SaveTo relies on this for the buy
        // reminder date.
        this.SetFirstRun(DateTime.MinValue);
        this.SetLicenseKey(string.Empty);
        this.SetBuyReminderShowDate(DateTime.MinValue);
        this.SetFirstStartOfPaidVersion(true);
        this.SetCheckUpdatesInterval(5);
        this.SetLastUpdateCheckDate(new DateTime(2015, 1, 1));
    }

    public virtual void OnLoaded()
    {
    }

    /// <summary>
    /// Writes every setting under the same key names that LoadFrom reads.
    /// </summary>
    public virtual void SaveTo(ISettingsWriter writer)
    {
        writer.WriteObject("MainFormOptions", this.GetMainFormOptions());
        writer.WriteObject("DBExplorerOptions", this.GetDbExplorerOptions());
        writer.WriteObject("ScriptEditorOptions", this.GetScriptEditorOptions());
        writer.WriteBool("ConfirmExit", this.GetConfirmExit());
        writer.WriteBool("ShowStartPage", this.GetShowStartPage());
        writer.WriteBool("ShowPasswordsOnInput", this.GetShowPasswordsOnInput());
        writer.WriteObject("VisualOptions", this.GetVisualOptions());
        writer.WriteString("LicenseKey", this.GetLicenseKey(), false);
        writer.WriteDate("FirstRun", this.GetFirstRun());
        // An unset reminder date is left out, and LoadFrom then keeps its current value because
        // that value is the read default.
        if (this.GetBuyReminderShowDate() != DateTime.MinValue)
        {
            writer.WriteDate("BuyReminderShowDate", this.GetBuyReminderShowDate());
        }
        // Always written as false, so a later load at version 3 or above sets the flag false even
        // though the constructor set it true.
        writer.WriteBool("FirstStartOfPaidVersion", false);
        writer.WriteBool("ProFeaturesDisabledMessageShown", this.GetProFeaturesDisabledMessageShown());
        writer.WriteInt("CheckUpdatesInterval", this.GetCheckUpdatesInterval(), false);
        writer.WriteDate("LastUpdateCheckDate", this.GetLastUpdateCheckDate());
    }

    /// <summary>
    /// Missing keys fall back to the defaults given here, and those can differ from the
    /// constructor's defaults (for example LastUpdateCheckDate).
    /// </summary>
    public virtual void LoadFrom(ISettingsStore store, int version)
    {
        store.ReadObject(this.GetMainFormOptions(), "MainFormOptions", false);
        // At version 3, DBExplorerOptions is not read, so the object keeps whatever the caller
        // passed to the constructor.
        if (version >= 4)
        {
            store.ReadObject(this.GetDbExplorerOptions(), "DBExplorerOptions", false);
        }
        store.ReadObject(this.GetScriptEditorOptions(), "ScriptEditorOptions", false);
        this.SetConfirmExit(store.ReadBoolOrDefault("ConfirmExit", true));
        this.SetShowStartPage(store.ReadBoolOrDefault("ShowStartPage", true));
        this.SetShowPasswordsOnInput(store.ReadBoolOrDefault("ShowPasswordsOnInput", true));
        store.ReadObject(this.GetVisualOptions(), "VisualOptions", false);
        this.SetLicenseKey(store.ReadStringOrDefault("LicenseKey", string.Empty, false));
        // Below version 3, FirstRun, BuyReminderShowDate and FirstStartOfPaidVersion keep their
        // constructor defaults.
        if (version >= 3)
        {
            // .Date drops the time of day, so a stored value with a time part loads as midnight of
            // that day.
            this.SetFirstRun(store.ReadDateOrDefault("FirstRun", DateTime.MinValue).Date);
            this.SetBuyReminderShowDate(store.ReadDateTimeOrDefault("BuyReminderShowDate", this.GetBuyReminderShowDate()).Date);
            this.SetFirstStartOfPaidVersion(store.ReadBoolOrDefault("FirstStartOfPaidVersion", true));
        }
        this.SetProFeaturesDisabledMessageShown(store.ReadBoolOrDefault("ProFeaturesDisabledMessageShown", false));
        // The value read in earlier serves as the fallback when the key is missing.
        this.SetCheckUpdatesInterval(store.ReadInt32("CheckUpdatesInterval", this.GetCheckUpdatesInterval()));
        // Values below 1, such as 0 or -3, are reset to 5; 1 and above are kept as read.
        if (this.GetCheckUpdatesInterval() < 1)
        {
            this.SetCheckUpdatesInterval(5);
        }
        // A missing key yields the current local time, unlike the constructor, which uses a fixed
        // date.
        this.SetLastUpdateCheckDate(store.ReadDateOrDefault("LastUpdateCheckDate", DateTime.Now));
        // Recorded last, so the version only changes after a load has finished.
        this.SetSchemaVersion(version);
    }

    /// <summary>
    /// Reflects the version given to the most recent LoadFrom call, not the version SaveTo writes.
    /// </summary>
    public bool IsSchemaVersion3OrLater()
    {
        return this.GetSchemaVersion() >= 3;
    }

    public bool GetConfirmExit()
    {
        return this.confirmExit;
    }

    public void SetConfirmExit(bool value)
    {
        this.confirmExit = value;
    }

    public bool GetShowStartPage()
    {
        return this.showStartPage;
    }

    public void SetShowStartPage(bool value)
    {
        this.showStartPage = value;
    }

    public bool GetShowPasswordsOnInput()
    {
        return this.showPasswordsOnInput;
    }

    public void SetShowPasswordsOnInput(bool value)
    {
        this.showPasswordsOnInput = value;
    }

    public WindowPlacement GetMainFormOptions()
    {
        return this.mainFormOptions;
    }

    public void SetMainFormOptions(WindowPlacement value)
    {
        this.mainFormOptions = value;
    }

    public TreeViewSettings GetDbExplorerOptions()
    {
        return this.dbExplorerOptions;
    }

    public EditorSettings GetScriptEditorOptions()
    {
        return this.scriptEditorOptions;
    }

    public ThemeSettings GetVisualOptions()
    {
        return this.visualOptions;
    }

    public string GetLicenseKey()
    {
        return this.licenseKey;
    }

    public void SetLicenseKey(string value)
    {
        this.licenseKey = value;
    }

    public DateTime GetFirstRun()
    {
        return this.firstRun;
    }

    public void SetFirstRun(DateTime value)
    {
        this.firstRun = value;
    }

    public bool GetIsModified()
    {
        return this.isModified;
    }

    public void SetIsModified(bool value)
    {
        this.isModified = value;
    }

    public bool GetFirstStartOfPaidVersion()
    {
        return this.firstStartOfPaidVersion;
    }

    /// <summary>
    /// Private, so only the constructor and LoadFrom set this flag.
    /// </summary>
    private void SetFirstStartOfPaidVersion(bool value)
    {
        this.firstStartOfPaidVersion = value;
    }

    public bool GetProFeaturesDisabledMessageShown()
    {
        return this.proFeaturesDisabledMessageShown;
    }

    public void SetProFeaturesDisabledMessageShown(bool value)
    {
        this.proFeaturesDisabledMessageShown = value;
    }

    public DateTime GetBuyReminderShowDate()
    {
        return this.buyReminderShowDate;
    }

    public void SetBuyReminderShowDate(DateTime value)
    {
        this.buyReminderShowDate = value;
    }

    public int GetCheckUpdatesInterval()
    {
        return this.checkUpdatesInterval;
    }

    public void SetCheckUpdatesInterval(int value)
    {
        this.checkUpdatesInterval = value;
    }

    public DateTime GetLastUpdateCheckDate()
    {
        return this.lastUpdateCheckDate;
    }

    public void SetLastUpdateCheckDate(DateTime value)
    {
        this.lastUpdateCheckDate = value;
    }

    public int GetSchemaVersion()
    {
        return this.schemaVersion;
    }

    /// <summary>
    /// Only LoadFrom calls this.
    /// </summary>
    private void SetSchemaVersion(int value)
    {
        this.schemaVersion = value;
    }
}
