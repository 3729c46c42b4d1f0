/*
 * Mirrors stored application configuration into observable editor fields and writes them back. The
 * constructor creates every field and seeds the choice lists from the current configuration.
 * LoadSettingsIntoControls copies values from GetOptions() into the fields, SaveControlsToSettings
 * copies them back in the same pairing, and ResetStages deactivates them and drops all
 * subscribers. A working copy of the scan-path list, with one selected entry held in mDescription,
 * is edited through two StateNotifier actions that add or remove an entry, raise the subscriber
 * delegates and refresh the lock state of the remove action.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

internal sealed class SettingsViewModel : EditorSettingsBase,
    IReportSource,
    IConfigView,
    IPageActions
{
    /// <summary>
    /// Its choices come from TokenNames.EnumerateTokenNames and its value is the token name of the
    /// search settings' from-date; saving parses it back with TokenNames.ParseTokenKind.
    /// </summary>
    private readonly ObservableValues mStatus;
    private TextObservable mInputRows;
    private TextObservable mOutputRows;
    private readonly TextObservable mErrorRows;
    private BoolSetting mLeftOffset;
    private BoolSetting mRightOffset;
    private BoolSetting mTopOffset;
    private BoolSetting mBottomOffset;
    private readonly BoolSetting mMargin;
    private TextObservable mTrialDaysText;
    private TextObservable mLanguage;
    private readonly TextObservable mColumnRows;
    private readonly TextObservable mIndexRows;
    private readonly BoolSetting mWidth;
    private readonly BoolSetting mHeight;
    private readonly BoolSetting mFirstToggle;
    private readonly BoolSetting mSecondToggle;
    /// <summary>
    /// A separate copy of the stored scan paths made on load, so adds and removes do not touch the
    /// configuration until SaveControlsToSettings clears the stored list and refills it from this
    /// one.
    /// </summary>
    private IList<string> mLabels;
    private readonly IEditorState mPrimaryData;
    private readonly IEditorState mSecondaryData;
    private readonly ObservableValues mState;
    private readonly ObservableValues mMode;
    private readonly ObservableValues mPhase;
    private readonly ObservableValues mKind;
    private readonly IntegerValue mContainer;
    /// <summary>
    /// The three delegate chains below are raised by the label actions: this one with a newly added
    /// entry, mFilterDef with a removed entry, and mValidatorRule after either. ResetStages sets
    /// all three to null.
    /// </summary>
    private MessageCallback mMessageCallback;
    private StringAction mFilterDef;
    private StartHandler4 mValidatorRule;
    private readonly IStorageService mStorageService;
    private readonly IErrorLogger2 mErrorLogger;
    private readonly IAffixSettings mConnectionSettings;
    private DataSourceRef mSource;
    /// <summary>
    /// The selected label, or an empty string when none is selected; UpdateRemoveState reads it to
    /// set the remove action's lock.
    /// </summary>
    private string mDescription;

    public SettingsViewModel(
        IStorageService storageService,
        ISettingsProvider settingsProvider,
        IErrorLogger2 errorLogger,
        IAffixSettings connectionSettings)
        : base(storageService, settingsProvider, errorLogger)
    {
        // Only this argument is checked here; the other three are passed to the base constructor
        // unchecked.
        if (connectionSettings == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399395185));
        }

        this.mStorageService = storageService;
        this.mErrorLogger = errorLogger;
        this.mConnectionSettings = connectionSettings;

        this.mInputRows = new TextObservable();
        this.mOutputRows = new TextObservable();
        this.mErrorRows = new TextObservable();
        this.mLeftOffset = new BoolSetting();
        this.mRightOffset = new BoolSetting();
        this.mTopOffset = new BoolSetting();
        this.mBottomOffset = new BoolSetting();
        this.mMargin = new BoolSetting();
        this.mStatus = new ObservableValues(TokenNames.GetTokenName(GetOptions().GetSearchSettings().GetFromDate()), TokenNames.EnumerateTokenNames());
        this.mTrialDaysText = new TextObservable();
        this.mLanguage = new TextObservable();
        this.mColumnRows = new TextObservable();
        this.mIndexRows = new TextObservable();
        this.mWidth = new BoolSetting();
        this.mHeight = new BoolSetting();
        this.mFirstToggle = new BoolSetting();
        this.mSecondToggle = new BoolSetting();
        // Offers the installed font families as choices, with the stored font family as the
        // starting value.
        this.mState = new ObservableValues(GetOptions().GetAppSettings().GetFontFamily(), GetInstalledFontFamilies());
        // The starting value is the stored font size as invariant text. SaveControlsToSettings
        // reads the selected entry back with int.Parse, so every entry here must be integer text
        // or saving throws FormatException.
        this.mMode = new ObservableValues(
            GetOptions().GetAppSettings().GetFontSize().ToString(CultureInfo.InvariantCulture),
            new string[]
            {
                StringLookup.GetString(-1399395182),
                StringLookup.GetString(-1399395174),
                StringLookup.GetString(-1399395166),
                StringLookup.GetString(-1399395158),
                StringLookup.GetString(-1399682123),
                StringLookup.GetString(-1399682114),
                StringLookup.GetString(-1399682105),
                StringLookup.GetString(-1399682104),
                StringLookup.GetString(-1399682095),
                StringLookup.GetString(-1399395150),
                StringLookup.GetString(-1399395141),
                StringLookup.GetString(-1399395124),
                StringLookup.GetString(-1399395115),
                StringLookup.GetString(-1399395106),
                StringLookup.GetString(-1399395097),
                StringLookup.GetString(-1399395096),
                StringLookup.GetString(-1399395087)
            });
        this.mLabels = new List<string>();

        // Add action: it configures the connection settings, asks them to parse an entry, rejects
        // failures and duplicates, then appends the entry, selects it and notifies subscribers.
        this.mPrimaryData = new StateNotifier(new PageEndHandler(() =>
        {
            this.mConnectionSettings.SetSuffix(StringLookup.GetString(-1399395078));
            this.mConnectionSettings.SetSeparator(StringLookup.GetString(-1399395279));
            // Passed by ref and filled by TryParse; when TryParse returns false nothing is added
            // and no error is shown.
            string input = string.Empty;
            if (!this.mConnectionSettings.TryParse(ref input))
            {
                return;
            }

            // IndexOf uses default string equality, which is ordinal and case-sensitive, so with
            // "a" already in the list a second "a" is reported as an error but "A" is accepted.
            if (GetLabels().IndexOf(input) != -1)
            {
                this.mErrorLogger.ShowError(StringLookup.GetString(-1399669951) + input + StringLookup.GetString(-1399395269));
                return;
            }

            GetLabels().Add(input);
            // The message callback runs before mDescription changes, so a subscriber that calls
            // GetDescription still sees the previous selection.
            this.mMessageCallback?.Invoke(input);
            this.mDescription = input;
            this.mValidatorRule?.Invoke();
            UpdateRemoveState();
        }));
        this.mSecondaryData = new StateNotifier(new PageEndHandler(RemoveSelectedLabel));

        // Uses the same installed font family list as mState, but takes its value from the search
        // settings' selected name.
        this.mPhase = new ObservableValues(GetOptions().GetSearchSettings().GetSelectedName(), GetInstalledFontFamilies());
        // Uses the same lookup ids as mMode minus its first two and last two entries. Like mMode,
        // the selected entry is parsed with int.Parse on save.
        this.mKind = new ObservableValues(
            GetOptions().GetSearchSettings().GetPageSize().ToString(CultureInfo.InvariantCulture),
            new string[]
            {
                StringLookup.GetString(-1399395166),
                StringLookup.GetString(-1399395158),
                StringLookup.GetString(-1399682123),
                StringLookup.GetString(-1399682114),
                StringLookup.GetString(-1399682105),
                StringLookup.GetString(-1399682104),
                StringLookup.GetString(-1399682095),
                StringLookup.GetString(-1399395150),
                StringLookup.GetString(-1399395141),
                StringLookup.GetString(-1399395124),
                StringLookup.GetString(-1399395115),
                StringLookup.GetString(-1399395106),
                StringLookup.GetString(-1399395097)
            });
        // The starting value 10 holds only until LoadSettingsIntoControls replaces it with the
        // stored tag limit.
        this.mContainer = new IntegerValue(10);
        this.mDescription = string.Empty;
        this.mSource = default;

        // With mDescription still empty here, SetLocked receives false.
        UpdateRemoveState();
    }

    /// <summary>
    /// The source is stored before NotifyIfReady runs, so anything it triggers that calls GetSource
    /// sees the new value.
    /// </summary>
    public void SetSource(DataSourceRef source)
    {
        this.mSource = source;
        NotifyIfReady();
    }

    /// <summary>
    /// The base reset runs first. Clearing the delegates means the add and remove actions raise
    /// nothing until subscribers register again. mLabels and mDescription are left as they are.
    /// </summary>
    protected override void ResetStages()
    {
        base.ResetStages();
        GetInputRows().Deactivate();
        GetOutputRows().Deactivate();
        GetErrorRows().Deactivate();
        GetLeftOffset().Deactivate();
        GetRightOffset().Deactivate();
        GetTopOffset().Deactivate();
        GetBottomOffset().Deactivate();
        GetMargin().Deactivate();
        GetTrialDaysText().Deactivate();
        GetLanguage().Deactivate();
        GetColumnRows().Deactivate();
        GetIndexRows().Deactivate();
        GetStatus().Deactivate();
        GetWidth().Deactivate();
        GetHeight().Deactivate();
        GetFirstToggle().Deactivate();
        GetSecondToggle().Deactivate();
        GetState().Deactivate();
        GetMode().Deactivate();
        GetPrimaryData().Deactivate();
        GetSecondaryData().Deactivate();
        GetPhase().Deactivate();
        GetKind().Deactivate();
        GetContainer().Deactivate();
        this.mMessageCallback = null;
        this.mFilterDef = null;
        this.mValidatorRule = null;
    }

    /// <summary>
    /// Each field is set from one stored value, and SaveControlsToSettings writes the same field
    /// back to the same place, so the two methods must be changed together.
    /// </summary>
    protected override void LoadSettingsIntoControls()
    {
        base.LoadSettingsIntoControls();
        GetInputRows().SetValue(GetOptions().GetProfileSettings().GetPrimaryPath());
        GetOutputRows().SetValue(GetOptions().GetProfileSettings().GetSecondaryPath());
        GetErrorRows().SetValue(GetOptions().GetProfileSettings().GetTertiaryPath());
        GetLeftOffset().SetValue(GetOptions().GetAppSettings().IsEnabled());
        GetRightOffset().SetValue(GetOptions().GetSearchSettings().GetIncludeHeader());
        GetTopOffset().SetValue(GetOptions().GetSearchSettings().GetIncludeFooter());
        GetBottomOffset().SetValue(GetOptions().GetSearchSettings().GetIncludeTotals());
        GetMargin().SetValue(GetOptions().GetBatchOptions().GetEnabled());
        GetTrialDaysText().SetValue(GetOptions().GetSearchSettings().GetMaxResults().ToString(CultureInfo.InvariantCulture));
        GetLanguage().SetValue(LanguageConverter.ToKey(GetOptions().GetSearchSettings().GetFormatKind()));
        GetColumnRows().SetValue(TimeKindConverter.ToName(GetOptions().GetSearchSettings().GetTimeZoneKind()));
        GetIndexRows().SetValue(SortModeConverter.SortModeToDisplayName(GetOptions().GetSearchSettings().GetSortOrder()));
        GetStatus().SetValue(TokenNames.GetTokenName(GetOptions().GetSearchSettings().GetFromDate()));
        GetWidth().SetValue(GetOptions().GetSearchSettings().GetIsFiltered());
        GetHeight().SetValue(GetOptions().GetAppSettings().IsVerbose());
        GetFirstToggle().SetValue(GetOptions().GetAppSettings().IsCompact());
        GetSecondToggle().SetValue(GetOptions().GetAppSettings().ShowNoticeEnabled());
        GetState().SetValue(GetOptions().GetAppSettings().GetFontFamily());
        GetMode().SetValue(GetOptions().GetAppSettings().GetFontSize().ToString(CultureInfo.InvariantCulture));
        // Copies the stored list rather than aliasing it, so a later clear of the stored list
        // during save cannot empty this one mid-loop.
        this.mLabels = new List<string>(GetOptions().GetAppSettings().GetScanPaths());
        // Selects the first entry, or none when the list is empty; for example, stored paths ["x",
        // "y"] select "x".
        this.mDescription = GetLabels().Count != 0 ? GetLabels()[0] : string.Empty;
        GetPhase().SetValue(GetOptions().GetSearchSettings().GetSelectedName());
        GetKind().SetValue(GetOptions().GetSearchSettings().GetPageSize().ToString(CultureInfo.InvariantCulture));
        GetContainer().SetValue(GetOptions().GetTags().GetLimit());
        UpdateRemoveState();
    }

    /// <summary>
    /// Settings are written one by one in this order. If one of the int.Parse calls below throws,
    /// everything written before it stays changed while the later settings keep their old values.
    /// </summary>
    protected override void SaveControlsToSettings()
    {
        base.SaveControlsToSettings();
        GetOptions().GetProfileSettings().SetPrimaryPath(GetInputRows().GetValue());
        GetOptions().GetProfileSettings().SetSecondaryPath(GetOutputRows().GetValue());
        GetOptions().GetProfileSettings().SetTertiaryPath(GetErrorRows().GetValue());
        GetOptions().GetAppSettings().SetEnabled(GetLeftOffset().GetValue());
        GetOptions().GetSearchSettings().SetIncludeHeader(GetRightOffset().GetValue());
        GetOptions().GetSearchSettings().SetIncludeFooter(GetTopOffset().GetValue());
        GetOptions().GetSearchSettings().SetIncludeTotals(GetBottomOffset().GetValue());
        GetOptions().GetBatchOptions().SetEnabled(GetMargin().GetValue());
        int trialDays;
        // A non-numeric, zero or negative entry is skipped here rather than raising an error, so
        // the stored count keeps its earlier value. For example, "0" or "abc" leaves it
        // unchanged, while "30" stores 30.
        if (int.TryParse(GetTrialDaysText().GetValue(), NumberStyles.Integer, CultureInfo.InvariantCulture, out trialDays) && trialDays > 0)
        {
            GetOptions().GetSearchSettings().SetMaxResults(trialDays);
        }
        GetOptions().GetSearchSettings().SetFormatKind(LanguageConverter.FromKey(GetLanguage().GetValue()));
        GetOptions().GetSearchSettings().SetTimeZoneKind(TimeKindConverter.FromName(GetColumnRows().GetValue()));
        GetOptions().GetSearchSettings().SetSortOrder(SortModeConverter.SortModeFromDisplayName(GetIndexRows().GetValue()));
        GetOptions().GetSearchSettings().SetFromDate(TokenNames.ParseTokenKind(GetStatus().GetValue()));
        GetOptions().GetSearchSettings().SetIsFiltered(GetWidth().GetValue());
        GetOptions().GetAppSettings().SetVerbose(GetHeight().GetValue());
        GetOptions().GetAppSettings().SetCompact(GetFirstToggle().GetValue());
        GetOptions().GetAppSettings().SetShowNotice(GetSecondToggle().GetValue());
        // Font family and size are saved together; the size text from mMode is parsed with the
        // invariant culture, so "12" stores 12.
        GetOptions().GetAppSettings().Update(GetState().GetValue(), int.Parse(GetMode().GetValue(), CultureInfo.InvariantCulture));
        // The stored list is emptied and refilled in working-copy order; removing an entry from
        // mLabels therefore removes it from storage only here.
        GetOptions().GetAppSettings().GetScanPaths().Clear();
        foreach (string label in GetLabels())
        {
            GetOptions().GetAppSettings().GetScanPaths().Add(label);
        }
        // The selected name and the parsed page size are stored in a single call, mirroring how
        // mPhase and mKind were loaded separately.
        GetOptions().GetSearchSettings().SetSelection(GetPhase().GetValue(), int.Parse(GetKind().GetValue(), CultureInfo.InvariantCulture));
        GetOptions().GetTags().SetLimit(GetContainer().GetValue());
    }

    /// <summary>
    /// Remove action: List.Remove drops only the first matching entry and returns false when there
    /// is none, yet mFilterDef is raised with the old selection either way. The selection then
    /// moves to the first remaining entry, or to empty.
    /// </summary>
    private void RemoveSelectedLabel()
    {
        GetLabels().Remove(this.mDescription);
        this.mFilterDef?.Invoke(this.mDescription);
        this.mDescription = GetLabels().Count != 0 ? GetLabels()[0] : string.Empty;
        this.mValidatorRule?.Invoke();
        UpdateRemoveState();
    }

    /// <summary>
    /// Passes true to SetLocked whenever an entry is selected and false when mDescription is empty.
    /// </summary>
    private void UpdateRemoveState()
    {
        GetSecondaryData().SetLocked(this.mDescription != string.Empty);
    }

    /// <summary>
    /// Calls Host() on every access instead of caching it, so each getter and setter in this class
    /// reads whatever Host() returns at that moment.
    /// </summary>
    public AppConfiguration GetOptions()
    {
        return this.mStorageService.Host();
    }

    public DataSourceRef GetSource()
    {
        return this.mSource;
    }

    /// <summary>
    /// Converts the stored recent mode to its display text; a value outside the five handled
    /// sections throws ArgumentOutOfRangeException.
    /// </summary>
    public string GetTitle()
    {
        return NavigationPageToString(GetOptions().GetSearchSettings().GetRecentMode());
    }

    /// <summary>
    /// Text that is not one of the five names from GetTags throws before the setting is touched, so
    /// the stored mode is left unchanged.
    /// </summary>
    public void SetTitle(string title)
    {
        GetOptions().GetSearchSettings().SetRecentMode(StringToNavigationPage(title));
    }

    /// <summary>
    /// Builds a new list on each call in a fixed order; its entries are exactly the strings that
    /// SetTitle accepts.
    /// </summary>
    public IEnumerable<string> GetTags()
    {
        return new List<string>()
        {
            NavigationPageToString(ConfigSection.Properties),
            NavigationPageToString(ConfigSection.Data),
            NavigationPageToString(ConfigSection.Stats),
            NavigationPageToString(ConfigSection.Validation),
            NavigationPageToString(ConfigSection.UseRecent)
        };
    }

    public ObservableValues GetStatus()
    {
        return this.mStatus;
    }

    public TextObservable GetInputRows()
    {
        return this.mInputRows;
    }

    public TextObservable GetOutputRows()
    {
        return this.mOutputRows;
    }

    public TextObservable GetErrorRows()
    {
        return this.mErrorRows;
    }

    public BoolSetting GetLeftOffset()
    {
        return this.mLeftOffset;
    }

    public BoolSetting GetRightOffset()
    {
        return this.mRightOffset;
    }

    public BoolSetting GetTopOffset()
    {
        return this.mTopOffset;
    }

    public BoolSetting GetBottomOffset()
    {
        return this.mBottomOffset;
    }

    public BoolSetting GetMargin()
    {
        return this.mMargin;
    }

    public TextObservable GetTrialDaysText()
    {
        return this.mTrialDaysText;
    }

    public TextObservable GetLanguage()
    {
        return this.mLanguage;
    }

    /// <summary>
    /// The four keys offered as choices for mLanguage; saving converts the chosen key back with
    /// LanguageConverter.FromKey.
    /// </summary>
    public ICollection<string> GetHeaderNames()
    {
        return new List<string>()
        {
            LanguageConverter.ToKey(RuntimeKind.Native),
            LanguageConverter.ToKey(RuntimeKind.Net),
            LanguageConverter.ToKey(RuntimeKind.Java),
            LanguageConverter.ToKey(RuntimeKind.Python)
        };
    }

    public TextObservable GetColumnRows()
    {
        return this.mColumnRows;
    }

    /// <summary>
    /// The three names offered as choices for mColumnRows; saving converts the chosen name back
    /// with TimeKindConverter.FromName.
    /// </summary>
    public ICollection<string> GetColumnNames()
    {
        return new List<string>()
        {
            TimeKindConverter.ToName(TimeKind.Utc),
            TimeKindConverter.ToName(TimeKind.Local),
            TimeKindConverter.ToName(TimeKind.LocalIgnoreDst)
        };
    }

    public TextObservable GetIndexRows()
    {
        return this.mIndexRows;
    }

    /// <summary>
    /// Choices for mIndexRows; saving converts the chosen name back with
    /// SortModeConverter.SortModeFromDisplayName.
    /// </summary>
    public IEnumerable<string> GetSortModeNames()
    {
        return SortModeConverter.GetSortModeNames();
    }

    public BoolSetting GetWidth()
    {
        return this.mWidth;
    }

    public BoolSetting GetHeight()
    {
        return this.mHeight;
    }

    public BoolSetting GetFirstToggle()
    {
        return this.mFirstToggle;
    }

    public BoolSetting GetSecondToggle()
    {
        return this.mSecondToggle;
    }

    public IList<string> GetLabels()
    {
        return this.mLabels;
    }

    public IEditorState GetPrimaryData()
    {
        return this.mPrimaryData;
    }

    public IEditorState GetSecondaryData()
    {
        return this.mSecondaryData;
    }

    public string GetDescription()
    {
        return this.mDescription;
    }

    /// <summary>
    /// Does not check that the value is in mLabels. The remove action will later try to remove
    /// whatever text is set here.
    /// </summary>
    public void SetDescription(string description)
    {
        this.mDescription = description;
        UpdateRemoveState();
    }

    public ObservableValues GetState()
    {
        return this.mState;
    }

    public ObservableValues GetMode()
    {
        return this.mMode;
    }

    public ObservableValues GetPhase()
    {
        return this.mPhase;
    }

    public ObservableValues GetKind()
    {
        return this.mKind;
    }

    public IntegerValue GetContainer()
    {
        return this.mContainer;
    }

    /// <summary>
    /// The delegate += and -= operators combine or detach handlers. Adding the same handler twice
    /// makes it run twice, and one removal detaches only its last occurrence.
    /// </summary>
    public void AddMessageCallback(MessageCallback callback)
    {
        this.mMessageCallback += callback;
    }

    public void RemoveMessageCallback(MessageCallback callback)
    {
        this.mMessageCallback -= callback;
    }

    public void AddFilterDef(StringAction action)
    {
        this.mFilterDef += action;
    }

    public void RemoveFilterDef(StringAction action)
    {
        this.mFilterDef -= action;
    }

    public void AddValidatorRule(StartHandler4 handler)
    {
        this.mValidatorRule += handler;
    }

    public void RemoveValidatorRule(StartHandler4 handler)
    {
        this.mValidatorRule -= handler;
    }

    /// <summary>
    /// Must stay the exact inverse of StringToNavigationPage for titles to round-trip. For example,
    /// UseRecent becomes "Use\tRecent", with a tab character, and maps back to UseRecent.
    /// </summary>
    private static string NavigationPageToString(ConfigSection navigationPage)
    {
        switch (navigationPage)
        {
            case ConfigSection.Properties:
                return "Properties";

            case ConfigSection.Data:
                return "Data";

            case ConfigSection.Stats:
                return "Stats";

            case ConfigSection.Validation:
                return "Validation";

            case ConfigSection.UseRecent:
                return "Use\tRecent";

            default:
                throw new ArgumentOutOfRangeException("navigationPage");
        }
    }

    /// <summary>
    /// Matching is exact and case-sensitive, so "data" or "Use Recent" with a space falls to the
    /// default branch and throws ArgumentOutOfRangeException.
    /// </summary>
    private static ConfigSection StringToNavigationPage(string navigationPage)
    {
        switch (navigationPage)
        {
            case "Properties":
                return ConfigSection.Properties;

            case "Data":
                return ConfigSection.Data;

            case "Stats":
                return ConfigSection.Stats;

            case "Validation":
                return ConfigSection.Validation;

            case "Use\tRecent":
                return ConfigSection.UseRecent;

            default:
                throw new ArgumentOutOfRangeException("navigationPage");
        }
    }
}
