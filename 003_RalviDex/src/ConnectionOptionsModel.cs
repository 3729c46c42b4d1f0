/*
 * Holds nine collation settings as choice and boolean properties with defaults, and copies them to
 * and from a CollationOptions object. AddMapper loads each property from the options, turning the
 * strength into invariant-culture text and each enum into its name through its converter;
 * RemoveMapper writes them back, parsing the strength and converting names back to enums. Flush
 * puts all nine into read-only state. The getter names do not follow the settings: in declaration
 * order they return locale, strength, case level, case first, numeric ordering, alternate, max
 * variable, backwards and normalization.
 */
using System.Collections.Generic;
using System.Globalization;

internal class ConnectionOptionsModel : IMapperFeed
{
    private readonly ChoiceProperty localeProperty;
    private readonly ChoiceProperty strengthProperty;
    private readonly BoolSetting caseLevelSetting;
    private readonly ChoiceProperty caseFirstProperty;
    private readonly BoolSetting numericOrderingSetting;
    private readonly ChoiceProperty alternateProperty;
    private readonly ChoiceProperty maxVariableProperty;
    private readonly BoolSetting backwardsSetting;
    private readonly BoolSetting normalizationSetting;
    private const string SimpleLocale = "simple";

    public ConnectionOptionsModel()
    {
        // The locale choices begin with the empty default and the simple locale, followed by every
        // entry Language.GetLocales returns, in that order.
        List<string> enumerable = new List<string> { string.Empty, SimpleLocale };
        enumerable.AddRange(Language.GetLocales());
        this.localeProperty = new ChoiceProperty(string.Empty, enumerable);
        // Strength is held as text over the fixed choices 1 to 5, defaulting to 3; RemoveMapper
        // parses it back to an int.
        this.strengthProperty = new ChoiceProperty("3", new string[] { "1", "2", "3", "4", "5" });
        this.caseLevelSetting = new BoolSetting(false);
        // Enum-valued options store the converter's text for the default value and offer the
        // converter's full name list as choices, so writing and reading go through the same
        // converter.
        this.caseFirstProperty = new ChoiceProperty(CaseFirstConverter.ToName(CaseFirstMode.const_2), CaseFirstConverter.AllCaseFirstNames());
        this.numericOrderingSetting = new BoolSetting(false);
        this.alternateProperty = new ChoiceProperty(CollationAlternateConverter.ToText(AlternateHandling.NonIgnorable), CollationAlternateConverter.GetAllTexts());
        this.maxVariableProperty = new ChoiceProperty(CollationMaxVariableConverter.ToName(EncodingMode.None), CollationMaxVariableConverter.GetNames());
        this.backwardsSetting = new BoolSetting(false);
        this.normalizationSetting = new BoolSetting(false);
    }

    public void AddMapper(CollationOptions options)
    {
        this.GetRecordSet().Set(options.GetLocale());
        // Formatted with the invariant culture to match the invariant int.Parse in RemoveMapper,
        // so a strength of 4 becomes "4" and parses back to 4.
        this.GetWriteSet().Set(options.GetStrength().ToString(CultureInfo.InvariantCulture));
        this.GetDocumentSet().Set(options.GetCaseLevel());
        this.GetReadSet().Set(CaseFirstConverter.ToName(options.GetCaseFirst()));
        this.GetFilterSet().Set(options.GetNumericOrdering());
        this.GetSortSet().Set(CollationAlternateConverter.ToText(options.GetAlternate()));
        this.GetTargetSet().Set(CollationMaxVariableConverter.ToName(options.GetMaxVariable()));
        this.GetIndexSet().Set(options.GetBackwards());
        this.GetKeySet().Set(options.GetNormalization());
    }

    public void RemoveMapper(CollationOptions options)
    {
        options.SetLocale(this.GetRecordSet().Get());
        // int.Parse throws FormatException if the stored text is not a plain integer; all five
        // strength choices built in the constructor parse.
        options.SetStrength(int.Parse(this.GetWriteSet().Get(), CultureInfo.InvariantCulture));
        options.SetCaseLevel(this.GetDocumentSet().Get());
        options.SetCaseFirst(CaseFirstConverter.FromName(this.GetReadSet().Get()));
        options.SetNumericOrdering(this.GetFilterSet().Get());
        options.SetAlternate(CollationAlternateConverter.FromText(this.GetSortSet().Get()));
        options.SetMaxVariable(CollationMaxVariableConverter.FromName(this.GetTargetSet().Get()));
        options.SetBackwards(this.GetIndexSet().Get());
        options.SetNormalization(this.GetKeySet().Get());
    }

    /// <summary>
    /// Calls SetReadOnlyState(true) on every option.
    /// </summary>
    public void Flush()
    {
        this.GetRecordSet().SetReadOnlyState(true);
        this.GetWriteSet().SetReadOnlyState(true);
        this.GetDocumentSet().SetReadOnlyState(true);
        this.GetReadSet().SetReadOnlyState(true);
        this.GetFilterSet().SetReadOnlyState(true);
        this.GetSortSet().SetReadOnlyState(true);
        this.GetTargetSet().SetReadOnlyState(true);
        this.GetIndexSet().SetReadOnlyState(true);
        this.GetKeySet().SetReadOnlyState(true);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ChoiceProperty GetRecordSet()
    {
        return this.localeProperty;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ChoiceProperty GetWriteSet()
    {
        return this.strengthProperty;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetDocumentSet()
    {
        return this.caseLevelSetting;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ChoiceProperty GetReadSet()
    {
        return this.caseFirstProperty;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetFilterSet()
    {
        return this.numericOrderingSetting;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ChoiceProperty GetSortSet()
    {
        return this.alternateProperty;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ChoiceProperty GetTargetSet()
    {
        return this.maxVariableProperty;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetIndexSet()
    {
        return this.backwardsSetting;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public BoolSetting GetKeySet()
    {
        return this.normalizationSetting;
    }
}
