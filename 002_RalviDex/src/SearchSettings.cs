/*
 * Holds search and display preferences with defaults set in the constructor. SaveTo writes them
 * under fixed keys, turning enums into text through converters, and LoadFrom reads them back,
 * keeping current values for missing keys. The accessor names do not match the keys they persist
 * under; GetIncludeHeader, for example, is saved as "ShowElementType". The font can be changed
 * only through SetSelection, which raises the change event, or through LoadFrom, which does not. A
 * data store nested inside these settings saves and loads its own entries after the settings' own
 * values.
 */
using System;

[Priority(3)]
internal sealed class SearchSettings : IEntityWriter
{
    private int m_maxDocumentsToShow;
    private ConfigSection m_outputFormat;
    private CredentialSet m_integerRepresentation;
    private CredentialSet m_floatRepresentation;
    private bool m_showElementType;
    private bool m_showElementLength;
    private bool m_showValue;
    private RuntimeKind m_valueFormat;
    private int m_indentSize;
    private TimeKind m_dateTimeMode;
    private bool m_quoteNames;
    private SortMode m_sortOrderMode;
    private string m_fontFamily;
    private int m_fontSize;
    /// <summary>
    /// Nested store that persists itself inside SaveTo and LoadFrom.
    /// </summary>
    private ItemCollection4<ItemStore> m_collectionCache;
    /// <summary>
    /// Raised by SetSelection only when the font family or size actually changes.
    /// </summary>
    private ClosedHandler2 m_fontChanged;

    /// <summary>
    /// Defaults apply until LoadFrom runs: 100 results, row limit 10, UTC time mode, unsorted,
    /// header, footer and totals on, and a 10-point Courier New font.
    /// </summary>
    public SearchSettings()
    {
        SetMaxResults(100);
        SetRecentMode(ConfigSection.UseRecent);
        SetFromDate(0);
        SetToDate(0);
        SetDataStore(new ItemCollection4<ItemStore>());
        SetFormatKind(RuntimeKind.Native);
        SetRowLimit(10);
        SetTimeZoneKind(TimeKind.Utc);
        SetIsFiltered(false);
        SetSortOrder(SortMode.Unsorted);
        SetIncludeHeader(true);
        SetIncludeFooter(true);
        SetIncludeTotals(true);
        SetSelectedName("Courier New");
        SetPageSize(10);
    }

    /// <summary>
    /// Every value goes under a fixed key, and enum values are turned into text first. An undefined
    /// time kind makes TimeKindToString throw before the data store is saved.
    /// </summary>
    public void SaveTo(ISettingsWriter preferences)
    {
        preferences.SetIntFlag("MaxDocumentsToShow", GetMaxResults(), false);
        preferences.SetStringFlag("OutputFormat", PanelTabConverter.ToTabName(GetRecentMode()), false);
        preferences.SetStringFlag("IntegerRepresentation", TokenNames.GetTokenName(GetFromDate()), false);
        preferences.SetStringFlag("FloatRepresentation", TokenNames.GetTokenName(GetToDate()), false);
        preferences.SetBool("ShowElementType", GetIncludeHeader());
        preferences.SetBool("ShowElementLength", GetIncludeFooter());
        preferences.SetBool("ShowValue", GetIncludeTotals());
        preferences.SetStringFlag("ValueFormat", LanguageConverter.ToDisplayName(GetFormatKind()), false);
        preferences.SetIntFlag("IndentSize", GetRowLimit(), false);
        preferences.SetStringFlag("DateTimeMode", TimeKindToString(GetTimeZoneKind()), false);
        preferences.SetBool("QuoteNames", GetIsFiltered());
        preferences.SetStringFlag("SortOrderMode", SortModeConverter.SortModeToString(GetSortOrder()), false);
        preferences.SetStringFlag("FontFamily", GetSelectedName(), false);
        preferences.SetIntFlag("FontSize", GetPageSize(), false);

        GetDataStore().SaveTo(preferences);
    }

    /// <summary>
    /// Integers, the three include flags and the font fall back to their current values when a key
    /// is missing. QuoteNames falls back to false instead, and ValueFormat passes empty text to its
    /// converter. The version argument is passed on to the data store and also decides how the
    /// output format is read.
    /// </summary>
    public void LoadFrom(ISettingsStore preferences, int version)
    {
        SetMaxResults(preferences.GetInt32("MaxDocumentsToShow", GetMaxResults()));
        SetIncludeHeader(preferences.GetBool("ShowElementType", GetIncludeHeader()));
        SetIncludeFooter(preferences.GetBool("ShowElementLength", GetIncludeFooter()));
        SetIncludeTotals(preferences.GetBool("ShowValue", GetIncludeTotals()));
        SetFormatKind(LanguageConverter.FromDisplayName(preferences.GetString("ValueFormat", string.Empty, false)));
        SetRowLimit(preferences.GetInt32("IndentSize", GetRowLimit()));
        string dateTimeMode = preferences.GetString("DateTimeMode", string.Empty, false);
        SetTimeZoneKind(TimeKindFromString(dateTimeMode));
        SetIsFiltered(preferences.GetBool("QuoteNames", false));

        GetDataStore().LoadFrom(preferences, version);

        // Settings saved before version 2 always reset the output format to UseRecent. Later
        // versions replace it only when the stored text is non-empty and parses; otherwise the
        // current value stays.
        if (version < 2)
        {
            SetRecentMode(ConfigSection.UseRecent);
        }
        else
        {
            string outputFormatText = preferences.GetString("OutputFormat", string.Empty, false);
            ConfigSection outputFormat;
            if (outputFormatText != string.Empty && PanelTabConverter.TryParseTab(outputFormatText, out outputFormat))
            {
                SetRecentMode(outputFormat);
            }
        }

        // Empty text leaves the integer, float and sort settings unchanged, so their current
        // values survive a missing key.
        string integerRepresentation = preferences.GetString("IntegerRepresentation", string.Empty, false);
        if (integerRepresentation != string.Empty)
        {
            SetFromDate(TokenNames.ParseTokenKind(integerRepresentation));
        }

        string floatRepresentation = preferences.GetString("FloatRepresentation", string.Empty, false);
        if (floatRepresentation != string.Empty)
        {
            SetToDate(TokenNames.ParseTokenKind(floatRepresentation));
        }

        string sortOrderMode = preferences.GetString("SortOrderMode", string.Empty, false);
        if (sortOrderMode != string.Empty)
        {
            SetSortOrder(SortModeConverter.SortModeFromString(sortOrderMode));
        }

        // The font is set directly here, so loading does not raise the font change event.
        SetSelectedName(preferences.GetString("FontFamily", GetSelectedName(), false));
        SetPageSize(preferences.GetInt32("FontSize", GetPageSize()));
    }

    /// <summary>
    /// A size of zero or less becomes 10 before comparing. For example, with the font already at 10
    /// points, SetSelection with the same family and 0 changes nothing and raises no event.
    /// </summary>
    public void SetSelection(string fontFamily, int fontSize)
    {
        if(fontSize <= 0)
        {
            fontSize = 10;
        }
        if(GetSelectedName() != fontFamily || GetPageSize() != fontSize)
        {
            SetSelectedName(fontFamily);
            SetPageSize(fontSize);
            m_fontChanged?.Invoke();
        }
    }

    /// <summary>
    /// Passes both strings to the data store's RenameKey.
    /// </summary>
    internal void AddToStore(string text, string description)
    {
        GetDataStore().RenameKey(text, description);
    }

    /// <summary>
    /// Undefined values throw, so only the three named kinds can be saved.
    /// </summary>
    private static string TimeKindToString(TimeKind dateTimeMode)
    {
        switch (dateTimeMode)
        {
            case TimeKind.Local:
                return "محلي";
            case TimeKind.Utc:
                return "عالميا منسق";
            case TimeKind.LocalIgnoreDst:
                return "التجاهل DST";
            default:
                throw new ArgumentOutOfRangeException(nameof(dateTimeMode), dateTimeMode, null);
        }
    }

    /// <summary>
    /// Input is lowercased with the invariant culture before matching, so the saved text whose
    /// Latin part is upper-case "DST" still matches the lower-case label. Empty or unknown text
    /// falls back to Utc.
    /// </summary>
    private static TimeKind TimeKindFromString(string dateTimeMode)
    {
        switch (dateTimeMode.ToLowerInvariant())
        {
            case "عالميا منسق":
                return TimeKind.Utc;
            case "محلي":
                return TimeKind.Local;
            case "التجاهل dst":
                return TimeKind.LocalIgnoreDst;
            default:
                return TimeKind.Utc;
        }
    }

    public int GetMaxResults()
    {
        return m_maxDocumentsToShow;
    }

    public void SetMaxResults(int value)
    {
        m_maxDocumentsToShow = value;
    }

    public ConfigSection GetRecentMode()
    {
        return m_outputFormat;
    }

    public void SetRecentMode(ConfigSection value)
    {
        m_outputFormat = value;
    }

    public CredentialSet GetFromDate()
    {
        return m_integerRepresentation;
    }

    public void SetFromDate(CredentialSet value)
    {
        m_integerRepresentation = value;
    }

    public CredentialSet GetToDate()
    {
        return m_floatRepresentation;
    }

    public void SetToDate(CredentialSet value)
    {
        m_floatRepresentation = value;
    }

    public bool GetIncludeHeader()
    {
        return m_showElementType;
    }

    public void SetIncludeHeader(bool value)
    {
        m_showElementType = value;
    }

    public bool GetIncludeFooter()
    {
        return m_showElementLength;
    }

    public void SetIncludeFooter(bool value)
    {
        m_showElementLength = value;
    }

    public bool GetIncludeTotals()
    {
        return m_showValue;
    }

    public void SetIncludeTotals(bool value)
    {
        m_showValue = value;
    }

    public RuntimeKind GetFormatKind()
    {
        return m_valueFormat;
    }

    public void SetFormatKind(RuntimeKind value)
    {
        m_valueFormat = value;
    }

    public int GetRowLimit()
    {
        return m_indentSize;
    }

    public void SetRowLimit(int value)
    {
        m_indentSize = value;
    }

    public TimeKind GetTimeZoneKind()
    {
        return m_dateTimeMode;
    }

    public void SetTimeZoneKind(TimeKind value)
    {
        m_dateTimeMode = value;
    }

    public SortMode GetSortOrder()
    {
        return m_sortOrderMode;
    }

    public void SetSortOrder(SortMode value)
    {
        m_sortOrderMode = value;
    }

    public bool GetIsFiltered()
    {
        return m_quoteNames;
    }

    public void SetIsFiltered(bool value)
    {
        m_quoteNames = value;
    }

    public string GetSelectedName()
    {
        return m_fontFamily;
    }

    /// <summary>
    /// Private, so the font family can be changed from outside only through SetSelection.
    /// </summary>
    private void SetSelectedName(string value)
    {
        m_fontFamily = value;
    }

    public int GetPageSize()
    {
        return m_fontSize;
    }

    private void SetPageSize(int value)
    {
        m_fontSize = value;
    }

    public ItemCollection4<ItemStore> GetDataStore()
    {
        return m_collectionCache;
    }

    private void SetDataStore(ItemCollection4<ItemStore> value)
    {
        m_collectionCache = value;
    }

    public void AddChangedHandler(ClosedHandler2 handler)
    {
        m_fontChanged += handler;
    }

    public void RemoveChangedHandler(ClosedHandler2 handler)
    {
        m_fontChanged -= handler;
    }
}
