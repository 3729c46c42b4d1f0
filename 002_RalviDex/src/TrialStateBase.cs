using System;

/// <summary>
/// Base of the saved application settings: the view host options, the retry counter, the editor
/// records and the trial data (first start time and the flag set when saved trial data failed its
/// check). Sections are written under the settings' own keys; subclasses add theirs.
/// </summary>
internal abstract class TrialStateBase : IEntityWriter
{
    private readonly ToggleOptions host;
    private readonly RetryCounter counter;
    private readonly EditorRecords records;
    private readonly ViewSettings2 session;
    private readonly WindowState layout;
    private bool singleInstance;
    private DateTime startTime;
    private bool trialEnabled;
    private string subject;
    private readonly System.Collections.Generic.List<TextValue> items = new System.Collections.Generic.List<TextValue>();

    protected TrialStateBase(ToggleOptions host, RetryCounter counter)
    {
        this.host = host ?? throw new ArgumentNullException(nameof(host));
        this.counter = counter ?? throw new ArgumentNullException(nameof(counter));
        this.records = new EditorRecords();
        this.session = new ViewSettings2();
        this.layout = new WindowState();
        this.startTime = DateTime.MinValue;
        this.trialEnabled = false;
        this.subject = string.Empty;
    }

    public SettingsStateBase Host()
    {
        return host;
    }

    public RetryCounter Counter()
    {
        return counter;
    }

    public EditorRecords Records()
    {
        return records;
    }

    /// <summary>Title, item limit and enabled flag of the open session view.</summary>
    public ViewSettings2 GetSession()
    {
        return session;
    }

    /// <summary>Saved position and size of the main window.</summary>
    public WindowState GetLayoutOptions()
    {
        return layout;
    }

    // The three user switches are kept by the host's toggles.
    public bool AllowRetry() => host.GetEnabled();
    public void SetAllowRetry(bool value) => host.SetEnabled(value);
    public bool GetFirstValue() => host.GetVisible();
    public void SetFirstValue(bool value) => host.SetVisible(value);
    public bool GetSecondValue() => host.GetRequired();
    public void SetSecondValue(bool value) => host.SetRequired(value);

    /// <summary>Names of the tree's folders, in display order.</summary>
    public System.Collections.Generic.List<TextValue> GetItems()
    {
        return items;
    }

    public bool IsSingleInstance()
    {
        return singleInstance;
    }

    public DateTime GetStartTime()
    {
        return startTime;
    }

    public void SetStartTime(DateTime value)
    {
        startTime = value;
    }

    /// <summary>Set when saved trial data failed its checksum; the trial then counts from the earliest date.</summary>
    public bool IsTrialEnabled()
    {
        return trialEnabled;
    }

    public void SetTrialEnabled(bool value)
    {
        trialEnabled = value;
    }

    /// <summary>The file holds trial data, so its checksum must hold.</summary>
    public bool IsPremium()
    {
        return startTime != DateTime.MinValue || trialEnabled;
    }

    /// <summary>No trial has been recorded yet (fresh settings).</summary>
    public bool IsExpired()
    {
        return startTime == DateTime.MinValue;
    }

    /// <summary>The licence key text as entered.</summary>
    public string GetSubjectEn()
    {
        return subject;
    }

    public void SetSubjectEn(string value)
    {
        subject = value ?? string.Empty;
    }

    public virtual void Reset()
    {
        startTime = DateTime.MinValue;
        trialEnabled = false;
        subject = string.Empty;
    }

    /// <summary>Follows a rename; the base holds no names.</summary>
    public virtual void Apply(string oldValue, string newValue)
    {
    }

    public virtual void SaveTo(ISettingsWriter writer)
    {
        writer.SetParameter("View", host);
        writer.SetParameter("Retry", counter);
        writer.SetParameter("Editor", records);
        writer.SetParameter("Session", session);
        writer.SetParameter("Layout", new WindowStateRecord(layout));
        writer.SetBool("SingleInstance", singleInstance);
        writer.SetDateTime("Started", startTime);
        writer.SetBool("Checked", trialEnabled);
        writer.SetStringFlag("Key", subject, true);
        writer.WriteList<TextValue>("Folders", items);
    }

    public virtual void LoadFrom(ISettingsStore reader, int version)
    {
        reader.ReadNested(host, "View", false);
        reader.ReadNested(counter, "Retry", false);
        reader.ReadNested(records, "Editor", false);
        reader.ReadNested(session, "Session", false);
        reader.ReadNested(new WindowStateRecord(layout), "Layout", false);
        singleInstance = reader.GetBool("SingleInstance", false);
        startTime = reader.GetDateTime("Started", DateTime.MinValue);
        trialEnabled = reader.GetBool("Checked", false);
        subject = reader.GetString("Key", string.Empty, true);
        reader.ReadObjectList<TextValue>(items, "Folders");
    }
}

/// <summary>
/// Editor font and option records kept with the settings.
/// </summary>
internal sealed class EditorRecords : IEntityWriter
{
    private string fontName = "Consolas";
    private int fontSize = 10;
    private int tabWidth = 4;
    private bool optionEnabled;
    private bool localized;

    public string GetFontName() => fontName;
    public void SetFontName(string value) => fontName = value;
    public int GetFontSize() => fontSize;
    public void SetFontSize(int value) => fontSize = value;
    public int GetTabWidth() => tabWidth;
    public void SetTabWidth(int value) => tabWidth = value;
    public bool GetOptionEnabled() => optionEnabled;
    public void SetOptionEnabled(bool value) => optionEnabled = value;
    public bool IsLocalized() => localized;
    public void SetLocalized(bool value) => localized = value;

    public void SaveTo(ISettingsWriter writer)
    {
        writer.SetStringFlag("FontName", fontName, false);
        writer.SetIntFlag("FontSize", fontSize, false);
        writer.SetIntFlag("TabWidth", tabWidth, false);
        writer.SetBool("Option", optionEnabled);
        writer.SetBool("Localized", localized);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        fontName = reader.GetString("FontName", fontName, false);
        fontSize = reader.GetInt("FontSize", fontSize);
        tabWidth = reader.GetInt("TabWidth", tabWidth);
        optionEnabled = reader.GetBool("Option", optionEnabled);
        localized = reader.GetBool("Localized", localized);
    }
}

/// <summary>
/// Saves the main window layout (003's WindowState) with these settings' writer and reader; the
/// bounds are kept only while the window is not maximized, as WindowState does itself.
/// </summary>
internal sealed class WindowStateRecord : IEntityWriter
{
    private readonly WindowState state;

    public WindowStateRecord(WindowState state)
    {
        this.state = state;
    }

    public void SaveTo(ISettingsWriter writer)
    {
        if (!state.Maximized())
        {
            writer.SetIntFlag("XPos", state.XPos(), false);
            writer.SetIntFlag("YPos", state.YPos(), false);
            writer.SetIntFlag("Width", state.Width(), false);
            writer.SetIntFlag("Height", state.Height(), false);
        }
        writer.SetBool("Maximized", state.Maximized());
        writer.SetStringFlag("Monitors", state.Monitors(), false);
        writer.SetIntFlag("DBExplorerWidth2", state.DbExplorerWidth(), false);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        state.Maximized(reader.GetBool("Maximized", false));
        state.Monitors(reader.GetString("Monitors", string.Empty, false));
        if (!state.Maximized())
        {
            state.XPos(reader.GetInt("XPos", 0));
            state.YPos(reader.GetInt("YPos", 0));
            state.Width(reader.GetInt("Width", 0));
            state.Height(reader.GetInt("Height", 0));
        }
        state.DbExplorerWidth(reader.GetInt("DBExplorerWidth2", state.DbExplorerWidth()));
    }
}
