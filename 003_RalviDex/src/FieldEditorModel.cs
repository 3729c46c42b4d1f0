using System.Collections.Generic;
using System.Globalization;


internal class FieldEditorModel : IDocumentSink
{
   private readonly StringListValue localeOptions;

   private readonly StringListValue strengthOptions;

   private readonly BooleanValue caseLevel;

   private readonly StringListValue caseFirstOptions;

   private readonly BooleanValue numericOrdering;

   private readonly StringListValue alternateOptions;

   private readonly StringListValue maxVariableOptions;

   private readonly BooleanValue backwards;

   private readonly BooleanValue normalization;

   private const string SimpleLocale = "simple";

   public FieldEditorModel()
   {
      // The empty entry comes first and is the default, so "no locale chosen" stays selectable
      // alongside "simple" and the listed locale codes.
      List<string> list = new List<string>() { string.Empty, SimpleLocale };
      list.AddRange(LanguageLocale.GetLocaleCodes());
      this.localeOptions = new StringListValue(string.Empty, list);
      // Strength is kept as text "1" to "5" with "3" as default; Collect parses it back with the
      // invariant culture, so only these digit strings may appear here.
      this.strengthOptions = new StringListValue("3", new string[] { "1", "2", "3", "4", "5" });
      this.caseLevel = new BooleanValue(false);
      this.caseFirstOptions = new StringListValue(CaseFirstConverter.ToName(CaseFirstMode.Off), CaseFirstConverter.AllCaseFirstNames());
      this.numericOrdering = new BooleanValue(false);
      this.alternateOptions = new StringListValue(CollationAlternateConverter.ToText(AlternateHandling.NonIgnorable), CollationAlternateConverter.GetAllTexts());
      this.maxVariableOptions = new StringListValue(MaxVariableConverter.ToName(global::EncodingMode.Punct), MaxVariableConverter.AllMaxVariableNames());
      this.backwards = new BooleanValue(false);
      this.normalization = new BooleanValue(false);
   }

   /// <summary>
   /// Copies each collation setting into its editor value; Collect is the exact reverse, so both
   /// must map the same field to the same accessor.
   /// </summary>
   public void Populate(CollationOptions options)
   {
      this.NameOptions().SetCurrent(options.GetLocale());
      this.RefreshSeconds().SetCurrent(options.GetStrength().ToString(CultureInfo.InvariantCulture));
      this.LocksEnabled().SetCurrent(options.GetCaseLevel());
      this.OutputFormat().SetCurrent(CaseFirstConverter.ToName(options.GetCaseFirst()));
      this.SelectAll().SetCurrent(options.GetNumericOrdering());
      this.SortField().SetCurrent(CollationAlternateConverter.ToText(options.GetAlternate()));
      this.EncodingMode().SetCurrent(MaxVariableConverter.ToName(options.GetMaxVariable()));
      this.HideEmpty().SetCurrent(options.GetBackwards());
      this.Verbose().SetCurrent(options.GetNormalization());
   }

   public void Collect(CollationOptions options)
   {
      options.SetLocale(this.NameOptions().Current());
      // int.Parse throws on anything but a digit string, which holds only while the strength list
      // is limited to "1" to "5".
      options.SetStrength(int.Parse(this.RefreshSeconds().Current(), CultureInfo.InvariantCulture));
      options.SetCaseLevel(this.LocksEnabled().Current());
      options.SetCaseFirst(CaseFirstConverter.FromName(this.OutputFormat().Current()));
      options.SetNumericOrdering(this.SelectAll().Current());
      options.SetAlternate(CollationAlternateConverter.FromText(this.SortField().Current()));
      options.SetMaxVariable(MaxVariableConverter.FromName(this.EncodingMode().Current()));
      options.SetBackwards(this.HideEmpty().Current());
      options.SetNormalization(this.Verbose().Current());
   }

   /// <summary>
   /// Marks every field dirty so all nine settings are treated as changed, not just the ones the
   /// user touched.
   /// </summary>
   public void EnableAll()
   {
      this.NameOptions().SetDirty(true);
      this.RefreshSeconds().SetDirty(true);
      this.LocksEnabled().SetDirty(true);
      this.OutputFormat().SetDirty(true);
      this.SelectAll().SetDirty(true);
      this.SortField().SetDirty(true);
      this.EncodingMode().SetDirty(true);
      this.HideEmpty().SetDirty(true);
      this.Verbose().SetDirty(true);
   }

   public StringListValue NameOptions()
   {
      return this.localeOptions;
   }

   public StringListValue RefreshSeconds()
   {
      return this.strengthOptions;
   }

   public BooleanValue LocksEnabled()
   {
      return this.caseLevel;
   }

   public StringListValue OutputFormat()
   {
      return this.caseFirstOptions;
   }

   public BooleanValue SelectAll()
   {
      return this.numericOrdering;
   }

   public StringListValue SortField()
   {
      return this.alternateOptions;
   }

   public StringListValue EncodingMode()
   {
      return this.maxVariableOptions;
   }

   public BooleanValue HideEmpty()
   {
      return this.backwards;
   }

   public BooleanValue Verbose()
   {
      return this.normalization;
   }
}
