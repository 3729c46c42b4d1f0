/// <summary>
/// Four small UI helpers. StatusReporter2 starts with an empty status; AppendStatus replaces it,
/// rather than adding to it, with the given text plus a looked-up suffix and then calls
/// NotifyIfReady, while ApplyChanges runs CompleteLoad and the title and config getters read
/// straight from the page info and settings passed in. ReportSink only keeps the registry it is
/// given, after a null check. EntryOrderComparer sorts by child count ascending and breaks ties by
/// ordinal tooltip order, so counts 2 and 3 give a negative result whatever the tooltips.
/// LegendItem is an immutable record whose three strings must be non-null.
/// </summary>
internal sealed class StatusReporter2 : StatefulBase, IPageCommands, IPageActions {
    private string status;
    private readonly ISettingsProvider settings;
    private readonly IPageInfo pageInfo;
    public StatusReporter2(ISettingsProvider settings, IPageInfo pageInfo) {
        if (settings == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399682420));
        }
        if (pageInfo == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399682409));
        }
        this.settings = settings;
        this.pageInfo = pageInfo;
        SetStatus(string.Empty);
    }
    public override void ApplyChanges() {
        CompleteLoad();
    }
    protected override bool CanRefresh() {
        return true;
    }
    public void AppendStatus(string text) {
        SetStatus(text + StringLookup.GetString(-1399682406));
        NotifyIfReady();
    }
    public string GetStatus() {
        return status;
    }
    private void SetStatus(string value) {
        status = value;
    }
    public string GetTitle() {
        return pageInfo.GetName();
    }
    public string GetConfigName() {
        return settings.GetLocale();
    }
    public string GetConfigPath() {
        return settings.GetFooterText();
    }
}
internal sealed class ReportSink {
    private readonly IConverterRegistry registry;
    public ReportSink(IConverterRegistry registry) {
        if (registry == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415014));
        }
        this.registry = registry;
    }
}
internal sealed class EntryOrderComparer : System.Collections.Generic.IComparer<INodeBase> {
    public int Compare(INodeBase first, INodeBase second)
    {
      int result = first.GetChildCount().CompareTo(second.GetChildCount());
      if (result == 0)
        result = string.Compare(first.GetTooltip(), second.GetTooltip(), System.StringComparison.Ordinal);
      return result;
    }
}
internal sealed class LegendItem {
    private readonly string name;
    private readonly string value;
    private readonly string category;
    private readonly System.Drawing.Color color;
    private readonly bool enabled;
    public LegendItem(string name, string value, string category, System.Drawing.Color color, bool enabled) {
        if (name == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399656827));
        }
        if (value == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399656824));
        }
        if (category == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399656813));
        }
        this.name = name;
        this.value = value;
        this.category = category;
        this.color = color;
        this.enabled = enabled;
    }

    public string GetName()
    {
      return this.name;
    }

    public string GetValue()
    {
      return this.value;
    }

    public string GetCategory()
    {
      return this.category;
    }

    public System.Drawing.Color GetColor()
    {
      return this.color;
    }

    public bool IsEnabled()
    {
      return this.enabled;
    }
}
