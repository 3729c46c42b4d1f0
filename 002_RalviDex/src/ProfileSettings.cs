/*
 * Keeps nine option editors, five choice lists and four boolean settings, and converts between
 * them and ClientOptions. AddSequenceItem copies an options object into the editors, turning the
 * retry count into invariant-culture text and enum values into their display names.
 * GetSequenceItem reverses this by parsing the text and mapping the names back. ResetSequence and
 * IsSequenceActive apply SetExpanded(true) or Deactivate to all nine editors.
 */
using System.Collections.Generic;
using System.Globalization;

internal sealed class ProfileSettings : IColumnInfo
{
    private readonly ObservableValues hostEditor;

    private readonly ObservableValues retryCountEditor;

    private readonly BoolSetting useTlsEditor;

    private readonly ObservableValues traceLevelEditor;

    private readonly BoolSetting verifyCertEditor;

    private readonly ObservableValues elementNameModeEditor;

    private readonly ObservableValues authMechanismEditor;

    private readonly BoolSetting compressedEditor;

    private readonly BoolSetting enableRetryEditor;

    public ProfileSettings()
    {
        // Host choices are an empty entry, one looked-up entry, and then every name from
        // MenuDefinition. The editor starts on the empty entry.
        List<string> a = new List<string>
        {
            string.Empty,
            StringLookup.GetString(-1399418078)
        };
        a.AddRange(MenuDefinition.GetNames());
        hostEditor = new ObservableValues(string.Empty, a);
        // The retry count is chosen from five fixed text entries, and the initial value is the
        // third of them.
        retryCountEditor = new ObservableValues(StringLookup.GetString(-1399674026), new string[5]
        {
            StringLookup.GetString(-1399673872),
            StringLookup.GetString(-1399670894),
            StringLookup.GetString(-1399674026),
            StringLookup.GetString(-1399418057),
            StringLookup.GetString(-1399718994)
        });
        useTlsEditor = new BoolSetting(false);
        // Trace level, element-name mode and auth mechanism start on CaseMode.Off,
        // CollationAlternate.NonIgnorable and Punct.None, shown as converter text with each
        // converter's full name list as the choices.
        traceLevelEditor = new ObservableValues(CaseModeConverter.ToText(CaseMode.Off), CaseModeConverter.AllNames());
        verifyCertEditor = new BoolSetting(false);
        elementNameModeEditor = new ObservableValues(AlternateHandlingConverter.ToName(CollationAlternate.NonIgnorable), AlternateHandlingConverter.AllNames());
        authMechanismEditor = new ObservableValues(TokenKindTexts.KindToText(Punct.None), TokenKindTexts.AllKindTexts());
        compressedEditor = new BoolSetting(false);
        enableRetryEditor = new BoolSetting(false);
    }

    /// <summary>
    /// Carica i dati sul controllo.
    /// </summary>
    /// <param name="options">Opzioni da caricare.</param>
    public void AddSequenceItem(ClientOptions options)
    {
        GetColumnLeft().SetValue(options.GetHost());
        // The retry count uses invariant-culture text so that the int.Parse in GetSequenceItem
        // reads it back unchanged; for example, 3 becomes "3".
        GetColumnRight().SetValue(options.GetRetryCount().ToString(CultureInfo.InvariantCulture));
        GetColumnWidth().SetValue(options.GetUseTls());
        GetColumnTop().SetValue(CaseModeConverter.ToText(options.GetTraceLevel()));
        GetColumnHeight().SetValue(options.GetVerifyCert());
        GetColumnBottom().SetValue(AlternateHandlingConverter.ToName(options.GetElementNameMode()));
        GetColumnMargin().SetValue(TokenKindTexts.KindToText(options.GetAuthMechanism()));
        GetColumnDepth().SetValue(options.GetCompressed());
        GetColumnWeight().SetValue(options.GetEnableRetry());
    }

    /// <summary>
    /// Restituisce le opzioni dal controllo.
    /// </summary>
    /// <returns>Oggetto con le opzioni caricate dal controllo.</returns>
    public ClientOptions GetSequenceItem()
    {
        // A fresh object is filled, so anything the nine editors do not set keeps the
        // ClientOptions defaults.
        ClientOptions options = new ClientOptions();
        options.SetHost(GetColumnLeft().GetValue());
        // int.Parse throws FormatException for non-numeric text and OverflowException for values
        // outside the int range.
        options.SetRetryCount(int.Parse(GetColumnRight().GetValue(), CultureInfo.InvariantCulture));
        options.SetUseTls(GetColumnWidth().GetValue());
        options.SetTraceLevel(CaseModeConverter.FromText(GetColumnTop().GetValue()));
        options.SetVerifyCert(GetColumnHeight().GetValue());
        options.SetElementNameMode(AlternateHandlingConverter.FromName(GetColumnBottom().GetValue()));
        options.SetAuthMechanism(TokenKindTexts.TextToKind(GetColumnMargin().GetValue()));
        options.SetCompressed(GetColumnDepth().GetValue());
        options.SetEnableRetry(GetColumnWeight().GetValue());
        return options;
    }

    public void ResetSequence()
    {
        GetColumnLeft().SetExpanded(true);
        GetColumnRight().SetExpanded(true);
        GetColumnWidth().SetExpanded(true);
        GetColumnTop().SetExpanded(true);
        GetColumnHeight().SetExpanded(true);
        GetColumnBottom().SetExpanded(true);
        GetColumnMargin().SetExpanded(true);
        GetColumnDepth().SetExpanded(true);
        GetColumnWeight().SetExpanded(true);
    }

    public void IsSequenceActive()
    {
        GetColumnLeft().Deactivate();
        GetColumnRight().Deactivate();
        GetColumnWidth().Deactivate();
        GetColumnTop().Deactivate();
        GetColumnHeight().Deactivate();
        GetColumnBottom().Deactivate();
        GetColumnMargin().Deactivate();
        GetColumnDepth().Deactivate();
        GetColumnWeight().Deactivate();
    }

    /// <summary>
    /// Getter pairing from the code: Left is host, Right is retry count, Width is TLS, Top is trace
    /// level, Height is certificate verification, Bottom is element-name mode, Margin is auth
    /// mechanism, Depth is compression, and Weight is retry enable. Both conversion methods depend
    /// on this pairing.
    /// </summary>
    public ObservableValues GetColumnLeft()
    {
        return hostEditor;
    }

    public ObservableValues GetColumnRight()
    {
        return retryCountEditor;
    }

    public BoolSetting GetColumnWidth()
    {
        return useTlsEditor;
    }

    public ObservableValues GetColumnTop()
    {
        return traceLevelEditor;
    }

    public BoolSetting GetColumnHeight()
    {
        return verifyCertEditor;
    }

    public ObservableValues GetColumnBottom()
    {
        return elementNameModeEditor;
    }

    public ObservableValues GetColumnMargin()
    {
        return authMechanismEditor;
    }

    public BoolSetting GetColumnDepth()
    {
        return compressedEditor;
    }

    public BoolSetting GetColumnWeight()
    {
        return enableRetryEditor;
    }
}
