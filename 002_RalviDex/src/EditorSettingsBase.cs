/*
 * Abstract settings page that maps editor options held by the node view's host onto observable
 * controls and back. CanRefresh captures the provider's verbose flag and loads the controls;
 * ApplyChanges raises apply subscribers, pushes a changed verbose flag to the provider, writes the
 * controls back, saves and completes the load. Derived pages extend the two virtual load and save
 * methods. All three constructor dependencies are required.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Threading;

internal abstract class EditorSettingsBase : StatefulBase, IConfigView, IPageActions
{
    protected EditorSettingsBase(INodeView nodeView, ISettingsProvider settingsProvider, IErrorLogger2 errorLogger)
    {
        if (nodeView == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399682457));
        }
        if (settingsProvider == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399682454));
        }
        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399682435));
        }
        this.nodeView = nodeView;
        this.settingsProvider = settingsProvider;
        this.errorLogger = errorLogger;
        // Two-choice selector whose first choice is also its default; load and save map that first
        // choice to ToggleMode.On and any other value to Off.
        this.modeSelector = new ObservableValues(StringLookup.GetString(-1399682176), new string[]
        {
            StringLookup.GetString(-1399682176),
            StringLookup.GetString(-1399682147)
        });
        this.secondPanel = new BoolSetting(true);
        // Font choices come from SettingKeys, starting on the host key.
        this.firstLabel = new ObservableValues(SettingKeys.HostKey(), SettingKeys.AllKeys());
        // Size choices as strings, first one as default; SaveControlsToSettings parses the
        // selection with int.Parse, so every entry must parse as an integer.
        this.secondLabel = new ObservableValues(StringLookup.GetString(-1399682123), new string[]
        {
            StringLookup.GetString(-1399682123),
            StringLookup.GetString(-1399682114),
            StringLookup.GetString(-1399682105),
            StringLookup.GetString(-1399682104),
            StringLookup.GetString(-1399682095)
        });
        this.GetSecondLabel().SetSelected(false);
        this.thirdPanel = new BoolSetting(false);
    }

    public override void ApplyChanges()
    {
        // Invoked without a null check, so at least one apply handler must be registered before
        // ApplyChanges runs, or a NullReferenceException is thrown.
        this.applyHandlers();
        // The verbose flag is saved and pushed only when it differs from the baseline captured in
        // CanRefresh, e.g. loaded false and now true gives SaveItem then SetVerbose(true).
        if (this.wasEnabled != this.IsEnabled())
        {
            try
            {
                // Saving runs before SetVerbose; a failure in either is shown through the error
                // logger and the apply continues.
                this.nodeView.SaveItem(string.Empty);
                this.settingsProvider.SetVerbose(this.IsEnabled());
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(StringLookup.GetString(-1399682086) + ex.Message);
            }
        }
        // Controls are written and saved in a separate try, so a verbose-flag failure does not
        // stop the other settings from being stored.
        this.SaveControlsToSettings();
        try
        {
            this.nodeView.SaveItem(string.Empty);
        }
        catch (Exception ex2)
        {
            this.errorLogger.ShowError(StringLookup.GetString(-1399682086) + ex2.Message);
        }
        // Reached even after save errors, since both saves catch every exception.
        this.CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        bool flag;
        // The provider's flag becomes both the baseline in wasEnabled and the editable value;
        // ApplyChanges compares the two.
        this.wasEnabled = (flag = this.settingsProvider.IsVerbose());
        this.SetEnabled(flag);
        this.LoadSettingsIntoControls();
        return true;
    }

    protected override void ResetStages()
    {
        // The base stages are reset first, then each control is deactivated.
        base.ResetStages();
        this.GetModeSelector().Deactivate();
        this.GetSecondPanel().Deactivate();
        this.GetFirstLabel().Deactivate();
        this.GetSecondLabel().Deactivate();
        this.GetThirdPanel().Deactivate();
    }

    protected static IEnumerable<string> GetInstalledFontFamilies()
    {
        // Returns a deferred query over installed font family names; the font collection itself is
        // created when this method runs.
        IEnumerable<string> enumerable = from family in new InstalledFontCollection().Families
                                         select family.Name;
        return enumerable;
    }

    protected virtual void LoadSettingsIntoControls()
    {
        this.GetModeSelector().SetValue((this.GetFirstSelector().Host().GetMode() == ToggleMode.On) ? StringLookup.GetString(-1399682176) : StringLookup.GetString(-1399682147));
        this.GetSecondPanel().SetValue(this.GetFirstSelector().AllowRetry());
        string font = this.GetFirstSelector().Records().GetFontName();
        // A stored font name missing from SettingKeys.AllKeys falls back to the host key, so the
        // selector is not given a value outside its list.
        if ((from key in SettingKeys.AllKeys()
             where key == font
             select key).FirstOrDefault<string>() == null)
        {
            font = SettingKeys.HostKey();
        }
        this.GetFirstLabel().SetValue(font);
        // Invariant formatting keeps the text independent of the current culture so it can match
        // the listed choices.
        this.GetSecondLabel().SetValue(this.GetFirstSelector().Records().GetFontSize().ToString(CultureInfo.InvariantCulture));
        this.GetThirdPanel().SetValue(this.GetFirstSelector().Records().GetOptionEnabled());
    }

    protected virtual void SaveControlsToSettings()
    {
        this.GetFirstSelector().Host().SetMode((this.GetModeSelector().GetValue() == StringLookup.GetString(-1399682176)) ? ToggleMode.On : ToggleMode.Off);
        this.GetFirstSelector().SetAllowRetry(this.GetSecondPanel().GetValue());
        this.GetFirstSelector().Records().SetFontName(this.GetFirstLabel().GetValue());
        // A value that does not parse as an integer throws FormatException out of ApplyChanges,
        // after the verbose step has already run.
        this.GetFirstSelector().Records().SetFontSize(int.Parse(this.GetSecondLabel().GetValue()));
        this.GetFirstSelector().Records().SetOptionEnabled(this.GetThirdPanel().GetValue());
    }

    public ObservableValues GetModeSelector()
    {
        return this.modeSelector;
    }

    public BoolSetting GetSecondPanel()
    {
        return this.secondPanel;
    }

    public TrialStateBase GetFirstSelector()
    {
        // Read through the node view on each call, so it reflects whatever host the view currently
        // has.
        return this.nodeView.Host();
    }

    public bool IsEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    public ObservableValues GetFirstLabel()
    {
        return this.firstLabel;
    }

    public ObservableValues GetSecondLabel()
    {
        return this.secondLabel;
    }

    public BoolSetting GetThirdPanel()
    {
        return this.thirdPanel;
    }

    public void AddApplyHandler(NotifyHandler2 value)
    {
        NotifyHandler2 current = this.applyHandlers;
        NotifyHandler2 previous;
        do
        {
            previous = current;
            NotifyHandler2 combined = (NotifyHandler2)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange<NotifyHandler2>(ref this.applyHandlers, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveApplyHandler(NotifyHandler2 value)
    {
        NotifyHandler2 current = this.applyHandlers;
        NotifyHandler2 previous;
        do
        {
            previous = current;
            NotifyHandler2 combined = (NotifyHandler2)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange<NotifyHandler2>(ref this.applyHandlers, combined, previous);
        }
        while (current != previous);
    }

    private readonly ObservableValues modeSelector;

    private readonly BoolSetting secondPanel;

    private bool enabled;

    private readonly ObservableValues firstLabel;

    private readonly ObservableValues secondLabel;

    private readonly BoolSetting thirdPanel;

    private NotifyHandler2 applyHandlers;

    private readonly INodeView nodeView;

    private readonly ISettingsProvider settingsProvider;

    private readonly IErrorLogger2 errorLogger;

    /// <summary>
    /// Verbose flag as loaded by CanRefresh, compared with enabled in ApplyChanges to decide
    /// whether to push it.
    /// </summary>
    private bool wasEnabled;
}
