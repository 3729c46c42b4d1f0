/*
 * Holds the connection form's values as observable fields and recomputes which controls are
 * enabled and which actions are locked when most of them change. The constructor creates each
 * field, attaches a handler that runs UpdateState, then calls UpdateState once. Two text fields
 * show a mask string in place of a stored secret, and their getters return the stored text until
 * the user types over the mask. CreateConnectionSettings copies the current values into a
 * ConnectionSettings8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MongoDB.Bson;

/// <summary>
/// Presents the connection settings and keeps the state of their controls up to date.
/// </summary>
internal sealed partial class ConnectionSettingsPresenter : StatefulBase, IConfigSection, IPageActions
{
    /// <summary>
    /// The setting values.
    /// </summary>
    private TextObservable _SettingRows;
    private IntegerValue _SettingBlock;
    private BoolSetting _SettingMode;
    private TextObservable _SettingRowsCount;
    private IntegerValue _SettingBlockState;
    private TextObservable _SettingOffset;
    private BoolSetting _SettingMode2;
    private TextObservable _SettingSpan;

    /// <summary>
    /// The action states.
    /// </summary>
    private IEditorState _SecondaryAction;
    private IEditorState _SettingTotal;

    /// <summary>
    /// The services.
    /// </summary>
    private readonly IStorageService _Storage;
    private readonly IConverterRegistry _Registry;

    /// <summary>
    /// The state flags.
    /// </summary>
    private bool _LockRequested;
    private bool _Accepted;

    /// <summary>
    /// The masked text values and their real contents.
    /// </summary>
    private readonly TextObservable _SettingLimit;
    private readonly TextObservable _SettingWidth;
    private string _SettingValue;
    private string _SettingPrefix;

    /// <summary>
    /// The view settings.
    /// </summary>
    private ServerProfile _ViewSettings;

    /// <summary>
    /// The constructor for the presenter.
    /// </summary>
    public ConnectionSettingsPresenter(IStorageService storage, IConverterRegistry registry)
    {
        // Both services are checked before any field is assigned; the parameter name text comes
        // from StringLookup.
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399417981));
        }

        if (registry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399417962));
        }

        _Storage = storage;
        _Registry = registry;

        // Each field is stored before its handler is attached, because the getter on the next line
        // reads the stored field.
        this.SetSettingRows(new TextObservable());
        this.GetSettingRows().AddChangedHandler(new ValueChangedHandler<string>(this.OnSettingRowsChanged));
        this.SetSettingBlock(new IntegerValue(27017));
        this.GetSettingBlock().AddChangedHandler(new ValueChangedHandler<int>(this.OnSettingBlockChanged));
        this.SetSettingMode(new BoolSetting());
        this.GetSettingMode().AddChangedHandler(new ValueChangedHandler<bool>(this.OnSettingModeChanged));

        this.SetSettingRowsCount(new TextObservable());
        this.GetSettingRowsCount().AddChangedHandler(new ValueChangedHandler<string>(this.OnSettingRowsCountChanged));
        // Unlike its neighbours this value gets no change handler, so editing it does not rerun
        // UpdateState; UpdateState only sets its enabled flag.
        this.SetSettingBlockState(new IntegerValue(22));
        this.SetSettingOffset(new TextObservable());
        this.GetSettingOffset().AddChangedHandler(new ValueChangedHandler<string>(this.OnSettingOffsetChanged));

        // These two readonly fields are built directly rather than through setters; only
        // _SettingLimit gets a handler, so text changes in _SettingWidth do not rerun UpdateState.
        _SettingLimit = new TextObservable();
        _SettingLimit.AddChangedHandler(new ValueChangedHandler<string>(value => this.UpdateState()));
        this.SetSettingMode2(new BoolSetting());
        this.GetSettingMode2().AddChangedHandler(new ValueChangedHandler<bool>(value => this.UpdateState()));
        this.SetSettingSpan(new TextObservable());
        this.GetSettingSpan().AddChangedHandler(new ValueChangedHandler<string>(this.OnSettingSpanChanged));
        _SettingWidth = new TextObservable();

        this.SetSecondaryAction(new StateNotifier(new PageEndHandler(this.OnSecondaryAction)));
        this.SetSettingTotal(new StateNotifier(new PageEndHandler(this.OnTotalAction)));

        // The stored secrets start empty, so until a Set call nothing but an exact mask string in
        // a field would make the getters return them.
        _SettingValue = String.Empty;
        _SettingPrefix = String.Empty;

        // Runs once after every field exists, because UpdateState reads all of them and no handler
        // has fired for the default values.
        this.UpdateState();
    }

    /// <summary>
    /// Marks the settings as accepted before CompleteLoad, so IsEnabled or IsLocked reached during
    /// or after it returns true.
    /// </summary>
    public override void ApplyChanges()
    {
        _Accepted = true;
        this.CompleteLoad();
    }

    protected override bool CanRefresh()
    {
        return true;
    }

    /// <summary>
    /// Records that the enabled query rather than the lock query was made, then calls
    /// NotifyIfReady; the flag is set first so IsLockRequested already reports this call while
    /// notifying. IsLocked does the same with the flag set to true.
    /// </summary>
    public bool IsEnabled()
    {
        _LockRequested = false;
        this.NotifyIfReady();
        return _Accepted;
    }

    public bool IsLocked()
    {
        _LockRequested = true;
        this.NotifyIfReady();
        return _Accepted;
    }

    /// <summary>
    /// Updates the enabled state of the controls and actions.
    /// </summary>
    private void UpdateState()
    {
        // Worked case: with mode on and mode2 off, span is disabled; if rows count, offset and
        // limit are all empty, modeComplete is true, so the total action is locked and the primary
        // one is locked only when rows is empty too. With mode off, every dependent field is
        // disabled and modeComplete stays false.
        bool modeEnabled = this.GetSettingMode().GetValue();
        bool mode2Enabled = this.GetSettingMode2().GetValue();

        this.GetSettingRowsCount().SetEnabled(modeEnabled);
        this.GetSettingBlockState().SetEnabled(modeEnabled);
        this.GetSettingOffset().SetEnabled(modeEnabled);
        _SettingLimit.SetEnabled(modeEnabled && !mode2Enabled);
        this.GetSettingMode2().SetEnabled(modeEnabled);
        this.GetSettingSpan().SetEnabled(modeEnabled && mode2Enabled);
        // The width field's enabled state comes from the span field's locked state, not from the
        // enable flags computed above.
        _SettingWidth.SetEnabled(this.GetSettingSpan().IsLocked());

        bool modeComplete = false;

        // mode2 picks which field must also be empty: span when it is on, the masked limit field
        // when it is off.
        if (modeEnabled && !this.GetSettingRowsCount().HasText() && !this.GetSettingOffset().HasText())
        {
            if (mode2Enabled)
            {
                modeComplete = !this.GetSettingSpan().HasText();
            }
            else
            {
                modeComplete = !_SettingLimit.HasText();
            }
        }

        this.GetPrimaryAction().SetLocked(!this.GetSettingRows().HasText() && (!modeEnabled || modeComplete));
        // Must follow the previous line, since the secondary action copies the lock state just
        // computed for the primary action.
        this.GetSecondaryAction().SetLocked(this.GetPrimaryAction().IsLocked());
        this.GetSettingTotal().SetLocked(modeComplete);
    }

    /// <summary>
    /// Creates the connection settings from the current values.
    /// </summary>
    private ConnectionSettings8 CreateConnectionSettings()
    {
        ConnectionSettings8 settings = new ConnectionSettings8();
        settings.Host = this.GetSettingRowsCount().GetValue();
        // The port comes from the block state value through an unchecked cast to uint, so a
        // negative value wraps, e.g. -1 becomes 4294967295.
        settings.Port = (uint)this.GetSettingBlockState().GetValue();
        settings.UserName = this.GetSettingOffset().GetValue();
        // Password and collection use the mask-aware getters, so the stored text is used while the
        // field still shows the mask.
        settings.Password = this.GetSettingValue();
        settings.UseSsl = this.GetSettingMode2().GetValue();
        settings.Database = this.GetSettingSpan().GetValue();
        settings.Collection = this.GetSettingPrefix();
        return settings;
    }

    public bool IsLockRequested()
    {
        return _LockRequested;
    }

    public bool IsDefault()
    {
        return _Storage.Host().IsDefault();
    }

    public void SetViewSettings(ServerProfile viewSettings)
    {
        _ViewSettings = viewSettings;
    }

    public IEnumerable<string> GetSettingNames()
    {
        return _Storage.Host().GetRecentHosts();
    }

    public TextObservable GetSettingRows()
    {
        return _SettingRows;
    }

    private void SetSettingRows(TextObservable value)
    {
        _SettingRows = value;
    }

    public IntegerValue GetSettingBlock()
    {
        return _SettingBlock;
    }

    private void SetSettingBlock(IntegerValue value)
    {
        _SettingBlock = value;
    }

    public BoolSetting GetSettingMode()
    {
        return _SettingMode;
    }

    private void SetSettingMode(BoolSetting value)
    {
        _SettingMode = value;
    }

    public TextObservable GetSettingRowsCount()
    {
        return _SettingRowsCount;
    }

    private void SetSettingRowsCount(TextObservable value)
    {
        _SettingRowsCount = value;
    }

    public IntegerValue GetSettingBlockState()
    {
        return _SettingBlockState;
    }

    private void SetSettingBlockState(IntegerValue value)
    {
        _SettingBlockState = value;
    }

    public TextObservable GetSettingOffset()
    {
        return _SettingOffset;
    }

    private void SetSettingOffset(TextObservable value)
    {
        _SettingOffset = value;
    }

    /// <summary>
    /// Explicit implementation, so the masked field is reachable only through an IConfigSection
    /// reference.
    /// </summary>
    TextObservable IConfigSection.GetSettingLimit()
    {
        return _SettingLimit;
    }

    /// <summary>
    /// Example: after SetSettingValue("abc") the field holds the mask and this returns "abc"; once
    /// the user types "xyz" over it, the text no longer equals the mask and "xyz" is returned.
    /// </summary>
    public string GetSettingValue()
    {
        if (_SettingLimit.GetValue() == StringLookup.GetString(-1399417959))
        {
            return _SettingValue;
        }

        return _SettingLimit.GetValue();
    }

    /// <summary>
    /// An empty value clears the field instead of masking it, so HasText stays false for
    /// UpdateState.
    /// </summary>
    public void SetSettingValue(string value)
    {
        _SettingValue = value;
        _SettingLimit.SetValue(value == String.Empty ? String.Empty : StringLookup.GetString(-1399417959));
    }

    public BoolSetting GetSettingMode2()
    {
        return _SettingMode2;
    }

    private void SetSettingMode2(BoolSetting value)
    {
        _SettingMode2 = value;
    }

    public TextObservable GetSettingSpan()
    {
        return _SettingSpan;
    }

    private void SetSettingSpan(TextObservable value)
    {
        _SettingSpan = value;
    }

    TextObservable IConfigSection.GetSettingWidth()
    {
        return _SettingWidth;
    }

    public string GetSettingPrefix()
    {
        if (_SettingWidth.GetValue() == StringLookup.GetString(-1399417959))
        {
            return _SettingPrefix;
        }

        return _SettingWidth.GetValue();
    }

    /// <summary>
    /// Same masking as SetSettingValue, but _SettingWidth has no change handler attached here, so
    /// this does not rerun UpdateState.
    /// </summary>
    public void SetSettingPrefix(string value)
    {
        _SettingPrefix = value;
        _SettingWidth.SetValue(value == String.Empty ? String.Empty : StringLookup.GetString(-1399417959));
    }

    public IEditorState GetSecondaryAction()
    {
        return _SecondaryAction;
    }

    private void SetSecondaryAction(IEditorState value)
    {
        _SecondaryAction = value;
    }

    public IEditorState GetSettingTotal()
    {
        return _SettingTotal;
    }

    private void SetSettingTotal(IEditorState value)
    {
        _SettingTotal = value;
    }

    /// <summary>
    /// These handlers ignore the new value and recompute the whole state from the current fields.
    /// </summary>
    private void OnSettingRowsChanged(string value)
    {
        this.UpdateState();
    }

    private void OnSettingBlockChanged(int value)
    {
        this.UpdateState();
    }

    private void OnSettingModeChanged(bool value)
    {
        this.UpdateState();
    }

    private void OnSettingRowsCountChanged(string value)
    {
        this.UpdateState();
    }

    private void OnSettingOffsetChanged(string value)
    {
        this.UpdateState();
    }

    private void OnSettingSpanChanged(string value)
    {
        this.UpdateState();
    }
}
