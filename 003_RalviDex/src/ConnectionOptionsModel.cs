using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Editable collation options, one ChoiceProperty or BoolSetting per option. AddMapper copies from
/// CollationOptions and RemoveMapper copies back, so a new option needs a line in both and in
/// Flush.
/// </summary>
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
        // Locale choices begin with an empty entry, which is also the default, and "simple". The
        // platform locales follow.
        List<string> enumerable = new List<string> { string.Empty, SimpleLocale };
        enumerable.AddRange(Language.GetLocales());
        this.localeProperty = new ChoiceProperty(string.Empty, enumerable);
        // Strength is held as a string from "1" to "5", with "3" as the default. RemoveMapper
        // parses it back, so "2" becomes 2.
        this.strengthProperty = new ChoiceProperty("3", new string[] { "1", "2", "3", "4", "5" });
        this.caseLevelSetting = new BoolSetting(false);
        this.caseFirstProperty = new ChoiceProperty(CaseFirstConverter.ToName(CaseFirstMode.const_2), CaseFirstConverter.AllCaseFirstNames());
        this.numericOrderingSetting = new BoolSetting(false);
        this.alternateProperty = new ChoiceProperty(CollationAlternateConverter.ToText(AlternateHandling.NonIgnorable), CollationAlternateConverter.GetAllTexts());
        this.maxVariableProperty = new ChoiceProperty(CollationMaxVariableConverter.ToName(EncodingMode.None), CollationMaxVariableConverter.GetNames());
        this.backwardsSetting = new BoolSetting(false);
        this.normalizationSetting = new BoolSetting(false);
    }

    public void AddMapper(CollationOptions options)
    {
        this.GetRecordSet().imethod_2(options.GetLocale());
        // The invariant culture keeps the text in the form that int.Parse in RemoveMapper reads
        // back.
        this.GetWriteSet().imethod_2(options.GetStrength().ToString(CultureInfo.InvariantCulture));
        this.GetDocumentSet().imethod_2(options.GetCaseLevel());
        this.GetReadSet().imethod_2(CaseFirstConverter.ToName(options.GetCaseFirst()));
        this.GetFilterSet().imethod_2(options.GetNumericOrdering());
        this.GetSortSet().imethod_2(CollationAlternateConverter.ToText(options.GetAlternate()));
        this.GetTargetSet().imethod_2(CollationMaxVariableConverter.ToName(options.GetMaxVariable()));
        this.GetIndexSet().imethod_2(options.GetBackwards());
        this.GetKeySet().imethod_2(options.GetNormalization());
    }

    public void RemoveMapper(CollationOptions options)
    {
        options.SetLocale(this.GetRecordSet().imethod_1());
        // int.Parse throws FormatException if the stored strength text is not an integer.
        options.SetStrength(int.Parse(this.GetWriteSet().imethod_1(), CultureInfo.InvariantCulture));
        options.SetCaseLevel(this.GetDocumentSet().imethod_1());
        options.SetCaseFirst(CaseFirstConverter.FromName(this.GetReadSet().imethod_1()));
        options.SetNumericOrdering(this.GetFilterSet().imethod_1());
        options.SetAlternate(CollationAlternateConverter.FromText(this.GetSortSet().imethod_1()));
        options.SetMaxVariable(CollationMaxVariableConverter.FromName(this.GetTargetSet().imethod_1()));
        options.SetBackwards(this.GetIndexSet().imethod_1());
        options.SetNormalization(this.GetKeySet().imethod_1());
    }

    /// <summary>
    /// Calls imethod_7(true) on every option.
    /// </summary>
    public void Flush()
    {
        this.GetRecordSet().imethod_7(true);
        this.GetWriteSet().imethod_7(true);
        this.GetDocumentSet().imethod_7(true);
        this.GetReadSet().imethod_7(true);
        this.GetFilterSet().imethod_7(true);
        this.GetSortSet().imethod_7(true);
        this.GetTargetSet().imethod_7(true);
        this.GetIndexSet().imethod_7(true);
        this.GetKeySet().imethod_7(true);
    }

    /// <summary>
    /// Mapping of getters to options: GetRecordSet locale, GetWriteSet strength, GetDocumentSet
    /// caseLevel, GetReadSet caseFirst, GetFilterSet numericOrdering, GetSortSet alternate,
    /// GetTargetSet maxVariable, GetIndexSet backwards, GetKeySet normalization.
    /// </summary>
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
