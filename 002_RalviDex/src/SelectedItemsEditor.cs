using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed class SelectedItemsEditor : LogMonitorBase, IItemSource, IPageCollectionView, IDataNode
{
    private TextObservable indexes;
    private BoolSetting field;
    private BoolSetting fieldMeta;
    private BoolSetting fieldOptions;
    private TextObservable filters;
    private BoolSetting sortField;
    private readonly TextObservable secondaryIndexes;
    private readonly BoolSetting alias2;
    private readonly IntegerValue level;
    private readonly List<string> selectedItems;
    private int currentIndex;
    private readonly ISettingsProvider settingsProvider;
    private readonly IRenameable2 renameable;
    public SelectedItemsEditor(IStorageService storageService, IPageTextWriter textWriter, IErrorLogger2 errorLogger, ISettingsProvider settingsProvider, IRenameable2 renameable) : base(storageService, textWriter, errorLogger)
    {
        if (settingsProvider == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399394569));
        }
        if (renameable == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399394566));
        }
        this.settingsProvider = settingsProvider;
        this.renameable = renameable;
        this.selectedItems = new List<string>();
        this.SetIndexes(new TextObservable());
        this.GetIndexes().AddChangedHandler(new ValueChangedHandler<string>(this.OnValueChanged));
        this.SetFilters(new TextObservable());
        this.SetField(new BoolSetting());
        this.SetFieldMeta(new BoolSetting());
        this.SetFieldOptions(new BoolSetting());
        this.SetSortField(new BoolSetting());
        this.secondaryIndexes = new TextObservable();
        this.GetSecondaryIndexes().AddChangedHandler(new ValueChangedHandler<string>(this.OnValueChanged));
        this.alias2 = new BoolSetting();
        this.level = new IntegerValue(4);
    }
    public void AddItems(IDocumentEntry entry, IEnumerable<string> names)
    {
        foreach (string name in names)
        {
            // Names with no matching document are skipped silently, so selectedItems holds only
            // existing names, possibly with duplicates.
            if (entry.GetDocuments().FindByName(name) != null)
            {
                this.selectedItems.Add(name);
            }
        }
        if (this.settingsProvider.IsEnabled())
        {
            this.renameable.Rename(StringLookup.GetString(-1399394803));
        }
        base.SetOwner(entry);
    }
    public void AddKey(string key)
    {
        // AddKey does not check existence or duplicates, unlike AddItems.
        this.selectedItems.Add(key);
        this.UpdateState();
    }
    public void RemoveKey(string key)
    {
        this.selectedItems.Remove(key);
        this.UpdateState();
    }
    protected override void UpdateState()
    {
        // The first and third cursors are locked only when idle, with at least one item selected,
        // and either no primary index text or secondary results present without secondary index
        // text.
        this.GetFirstCursor().SetLocked(!this.IsRunning() && this.selectedItems.Count != 0 && (!this.GetIndexes().HasText() || this.HasSecondaryResults() && !this.GetSecondaryIndexes().HasText()));
        this.GetThirdCursor().SetLocked(this.GetFirstCursor().IsLocked());
        this.GetSecondCursor().SetLocked(this.IsRunning());
        this.GetFilters().SetEnabled(!this.HasPrimaryResults());
        this.GetSortField().SetEnabled(!this.HasPrimaryResults());
        this.GetSecondaryIndexes().SetEnabled(this.HasSecondaryResults());
        this.GetAlias2().SetEnabled(this.HasSecondaryResults());
    }
    protected override void OnStarting()
    {
        // -1 means no item has been processed yet; ShouldContinue relies on this value.
        this.currentIndex = -1;
    }
    protected override bool ShouldContinue()
    {
        // When every collection is selected, the run happens once for the whole document instead
        // of once per item.
        if (this.selectedItems.Count == this.ActiveDocument().GetDocuments().GetCount())
        {
            // A currentIndex still at -1 marks the first pass; any other value means the single
            // whole-document run has already happened.
            if (this.currentIndex != -1)
            {
                return false;
            }
            // Setting currentIndex to Count keeps the all-selected case from looking like a first
            // pass again.
            this.currentIndex = this.selectedItems.Count;
            return true;
        }
        else
        {
            // Per-item mode walks selectedItems from index 0, starting from the -1 set in
            // OnStarting, and stops past the last one.
            this.currentIndex++;
            return this.selectedItems.Count > this.currentIndex;
        }
    }
    protected override string GetFileName()
    {
        return StringLookup.GetString(-1399711572);
    }
    protected override string GetArguments()
    {
        StringBuilder a = new StringBuilder();
        this.AppendDescription(a);
        a.AppendFormat(StringLookup.GetString(-1399394779), this.ActiveDocument().GetTooltip());
        // The filter and sort options are added only when there are no primary results;
        // UpdateState disables those controls in the same case.
        if (!this.HasPrimaryResults() && !this.GetFilters().HasText())
        {
            a.AppendFormat(StringLookup.GetString(-1399394763), LogMonitorBase.Normalize(this.GetFilters().GetValue()));
        }
        if (!this.HasPrimaryResults() && this.GetSortField().GetValue())
        {
            a.Append(StringLookup.GetString(-1399394751));
        }
        if (this.GetField().GetValue())
        {
            a.Append(StringLookup.GetString(-1399394727));
        }
        if (this.GetFieldMeta().GetValue())
        {
            a.Append(StringLookup.GetString(-1399394711));
        }
        if (this.GetFieldOptions().GetValue())
        {
            a.Append(StringLookup.GetString(-1399394431));
        }
        // An item argument is added only in per-item mode, so currentIndex must point at a valid
        // entry here; in the all-selected case it equals Count and would be out of range.
        if (this.selectedItems.Count != this.ActiveDocument().GetDocuments().GetCount())
        {
            a.AppendFormat(StringLookup.GetString(-1399394394), TextEscaper.QuoteValue(this.selectedItems[this.currentIndex]));
        }
        // Secondary index text is used in place of the primary index only when secondary results
        // exist; otherwise the primary index is always emitted.
        if (this.HasSecondaryResults() && !this.GetSecondaryIndexes().HasText())
        {
            a.AppendFormat(StringLookup.GetString(-1399394370), LogMonitorBase.Normalize(this.GetSecondaryIndexes().GetValue()));
        }
        else
        {
            a.AppendFormat(StringLookup.GetString(-1399394358), LogMonitorBase.Normalize(this.GetIndexes().GetValue()));
        }
        // The default level of 4, set in the constructor, is left out of the command line.
        if (this.GetLevel().GetValue() != 4)
        {
            a.AppendFormat(StringLookup.GetString(-1399394341), this.GetLevel().GetValue());
        }
        // alias2 has an effect only together with secondary results, which matches its enabled
        // state in UpdateState.
        if (this.HasSecondaryResults() && this.GetAlias2().GetValue())
        {
            a.Append(StringLookup.GetString(-1399394553));
        }
        return a.ToString();
    }
    protected override bool CanExecute()
    {
        return true;
    }
    protected override void Execute()
    {
        // Recent entries are stored after the base run, keyed by cluster and document tooltip, so
        // later suggestions come from GetNames, GetSortKeys and GetAliases.
        base.Execute();
        this.GetProfileSettings().GetPrimaryStore().AddRecent(this.GetIndexes().GetValue());
        CompositeWriter a = this.GetProfileSettings().GetItems().FindOrAdd(this.ActiveDocument().GetClusterSettings().GetTooltip(), this.ActiveDocument().GetTooltip());
        a.FirstWriter().AddRecent(this.GetFilters().GetValue());
        a.SecondWriter().AddRecent(this.GetSecondaryIndexes().GetValue());
        // Every option is deactivated after a run.
        this.GetIndexes().Deactivate();
        this.GetFilters().Deactivate();
        this.GetField().Deactivate();
        this.GetFieldMeta().Deactivate();
        this.GetFieldOptions().Deactivate();
        this.GetSortField().Deactivate();
        this.GetSecondaryIndexes().Deactivate();
        this.GetAlias2().Deactivate();
        this.GetLevel().Deactivate();
    }
    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(this.GetStyle());
    }
    protected override bool EnsureFileExists()
    {
        // When the provider is enabled, the run is refused with the same notification AddItems
        // sends.
        if (this.settingsProvider.IsEnabled())
        {
            this.renameable.Rename(StringLookup.GetString(-1399394803));
            return false;
        }
        if (this.GetSecondaryIndexes().IsLocked() && !this.GetSecondaryIndexes().HasText() && !this.GetIndexes().HasText())
        {
            Dialogs.ShowMessage(StringLookup.GetString(-1399394539), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
            return false;
        }
        return base.EnsureFileExists();
    }
    private void OnValueChanged(string a)
    {
        this.UpdateState();
    }
    /// <summary>
    /// Yields the tooltip of every document in the active entry, whether or not it is selected.
    /// </summary>
    public IEnumerable<string> GetKeys()
    {
        foreach (IUserEditor file in this.ActiveDocument().GetDocuments())
        {
            yield return file.GetTooltip();
        }
        yield break;
    }
    public IEnumerable<string> GetValues()
    {
        return this.selectedItems;
    }
    public TextObservable GetIndexes()
    {
        return this.indexes;
    }
    private void SetIndexes(TextObservable a)
    {
        this.indexes = a;
    }
    public IEnumerable<string> GetNames()
    {
        return this.GetProfileSettings().GetPrimaryStore();
    }
    public BoolSetting GetField()
    {
        return this.field;
    }
    private void SetField(BoolSetting a)
    {
        this.field = a;
    }
    public BoolSetting GetFieldMeta()
    {
        return this.fieldMeta;
    }
    private void SetFieldMeta(BoolSetting a)
    {
        this.fieldMeta = a;
    }
    public BoolSetting GetFieldOptions()
    {
        return this.fieldOptions;
    }
    private void SetFieldOptions(BoolSetting a)
    {
        this.fieldOptions = a;
    }
    public TextObservable GetFilters()
    {
        return this.filters;
    }
    private void SetFilters(TextObservable a)
    {
        this.filters = a;
    }
    public IEnumerable<string> GetSortKeys()
    {
        return this.GetProfileSettings().GetItems().FindOrAdd(this.ActiveDocument().GetClusterSettings().GetTooltip(),
                                    this.ActiveDocument().GetTooltip()).FirstWriter();
    }
    public BoolSetting GetSortField()
    {
        return this.sortField;
    }
    private void SetSortField(BoolSetting a)
    {
        this.sortField = a;
    }
    public TextObservable GetSecondaryIndexes()
    {
        return this.secondaryIndexes;
    }
    public IEnumerable<string> GetAliases()
    {
        return this.GetProfileSettings().GetItems().FindOrAdd(this.ActiveDocument().GetClusterSettings().GetTooltip(),
                                    this.ActiveDocument().GetTooltip()).SecondWriter();
    }
    public BoolSetting GetAlias2()
    {
        return this.alias2;
    }
    public IntegerValue GetLevel()
    {
        return this.level;
    }
    protected override string GetDirectory()
    {
        return this.GetProfileSettings().GetPrimaryPath();
    }
    protected override void SetDirectory(string a)
    {
        this.GetProfileSettings().SetPrimaryPath(a);
    }
    protected override ExprKind GetOutputFormat()
    {
        return ExprKind.Export;
    }
    private ProfileSettings2 GetProfileSettings()
    {
        return this.Host().Host().GetProfileSettings();
    }
}
