using System;
using System.Collections.Generic;

/// <summary>
/// Holds a name and a list of strings. The constructor copies the items, so later changes to the
/// caller's collection do not show up here.
/// </summary>
internal sealed class NamedStringSet
{
    private readonly string name;
    private readonly List<string> items;
    internal NamedStringSet(string name, IEnumerable<string> items)
    {
        // Both arguments are rejected when null. A null element inside items is accepted and
        // stored.
        if (name == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399447765));
        }
        if (items == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399447746));
        }
        this.name = name;
        this.items = new List<string>(items);
    }
    internal NamedStringSet(string name, string item)
        : this(name, new List<string>() { item })
    {
    }
    /// <summary>
    /// The copy has its own list, so adding to either instance leaves the other unchanged.
    /// </summary>
    internal NamedStringSet(NamedStringSet other)
    {
        name = other.Name();
        items = new List<string>(other.Items());
    }
    /// <summary>
    /// The duplicate check is a linear scan, and insertion order is kept. Adding an existing item
    /// does nothing.
    /// </summary>
    internal void AddUnique(string item)
    {
        if (items.IndexOf(item) == -1)
        {
            items.Add(item);
        }
    }
    internal void AddAllUnique(IEnumerable<string> values)
    {
        foreach (string item in values)
        {
            this.AddUnique(item);
        }
    }
    /// <summary>
    /// Two sets match only when their names are equal and SequenceEquals accepts their item
    /// sequences.
    /// </summary>
    internal bool IsSameAs(NamedStringSet other)
    {
        return this.Name() == other.Name() && SequenceEquality.SequenceEquals(this.Items(), other.Items());
    }
    public string Name()
    {
        return this.name;
    }
    /// <summary>
    /// Returns the internal list typed as read-only, not a copy, so later AddUnique calls show
    /// through it.
    /// </summary>
    public IReadOnlyList<string> Items()
    {
        return this.items;
    }
}
/// <summary>
/// Adds a required setting to the base range value. A null setting is rejected at construction.
/// </summary>
internal sealed class BoundedSetting : ScanState
{
    private readonly NamedItem4 setting;
    internal BoundedSetting(string name, int value, int minimum, int maximum, NamedItem4 setting)
        : base(name, value, minimum, maximum)
    {
        this.setting = setting ?? throw new ArgumentNullException(StringLookup.GetString(-1399403118));
    }
    internal NamedItem4 GetSetting()
    {
        return this.setting;
    }
}
internal sealed class ExportPage : LogMonitorBase, IStoreBrowser, IPageCollectionView, IDataNode
{
    private TextObservable primaryNames;
    private TextObservable secondaryNames;
    private readonly TextObservable tertiaryNames;
    private readonly TextObservable quaternaryNames;
    private BoolSetting firstLabel;
    private BoolSetting secondLabel;
    private BoolSetting thirdLabel;
    private BoolSetting fourthLabel;
    private BoolSetting fifthLabel;
    private BoolSetting sixthLabel;
    private BoolSetting seventhLabel;
    private BoolSetting eighthLabel;
    private TextObservable ninthNames;
    private readonly BoolSetting ninthLabel;
    private readonly TextObservable tenthNames;
    private readonly IntegerValue firstHandle;
    private readonly IntegerValue secondHandle;
    private readonly BoolSetting firstCaption;
    private readonly BoolSetting secondCaption;
    private bool started;
    private readonly ISettingsProvider settingsProvider;
    private readonly IRenameable2 renamer;
    /// <summary>
    /// The change handlers are attached only after every field is assigned, because each handler
    /// calls UpdateState, which reads nearly all of them. Attaching earlier would let a change
    /// reach half-built state.
    /// </summary>
    public ExportPage(IStorageService storage, IPageTextWriter writer, IErrorLogger2 logger, ISettingsProvider settingsProvider, IRenameable2 renamer)
        : base(storage, writer, logger)
    {
        if (settingsProvider == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399397721));
        }
        if (renamer == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399397718));
        }
        this.settingsProvider = settingsProvider;
        this.renamer = renamer;
        this.tertiaryNames = new TextObservable();
        this.SetPrimaryNames(new TextObservable());
        this.SetSecondaryNames(new TextObservable());
        this.quaternaryNames = new TextObservable();
        this.SetFirstLabel(new BoolSetting());
        this.SetSecondLabel(new BoolSetting());
        BoolSetting third = new BoolSetting();
        third.SetValue(true);
        this.SetThirdLabel(third);
        this.SetFourthLabel(new BoolSetting());
        this.SetFifthLabel(new BoolSetting());
        this.SetSixthLabel(new BoolSetting());
        this.SetSeventhLabel(new BoolSetting());
        this.SetEighthLabel(new BoolSetting());
        this.SetNinthNames(new TextObservable());
        this.ninthLabel = new BoolSetting();
        this.tenthNames = new TextObservable();
        // 4 and 1 are the defaults that GetArguments leaves out. Changing a default here without
        // changing the matching comparison there would start emitting the option on every run.
        this.firstHandle = new IntegerValue(4);
        this.secondHandle = new IntegerValue(1);
        this.firstCaption = new BoolSetting();
        this.secondCaption = new BoolSetting();
        this.GetTertiaryNames().AddChangedHandler(new ValueChangedHandler<string>(this.OnTertiaryNamesChanged));
        this.GetQuaternaryNames().AddChangedHandler(new ValueChangedHandler<string>(this.OnQuaternaryNamesChanged));
        this.GetTenthNames().AddChangedHandler(new ValueChangedHandler<string>(this.OnTenthNamesChanged));
    }
    public override void Reset()
    {
        if (this.settingsProvider.IsEnabled())
        {
            this.renamer.Rename(StringLookup.GetString(-1399397699));
        }
        base.Reset();
    }
    /// <summary>
    /// The user name is stored before the owner is set, so any reaction to SetOwner already sees
    /// the new name.
    /// </summary>
    public void Grant(IDocumentEntry entry, string userName)
    {
        this.GetSecondaryNames().SetValue(userName);
        this.SetOwner(entry);
    }
    protected override bool EnsureFileExists()
    {
        // While the provider reports enabled, the notice is shown and the run is refused. Reset,
        // by contrast, shows the same notice but still resets.
        if (this.settingsProvider.IsEnabled())
        {
            this.renamer.Rename(StringLookup.GetString(-1399397699));
            return false;
        }
        // This refuses to start when the tenth value is locked and neither it nor the tertiary
        // value passes its HasText check, because GetArguments would then take one of them as the
        // final argument.
        if (this.GetTenthNames().IsLocked() && !this.GetTenthNames().HasText() && !this.GetTertiaryNames().HasText())
        {
            messageService.ShowMessage(StringLookup.GetString(-1399397680), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
            return false;
        }
        // The flag is cleared before the base check so a new run gets its single pass even if an
        // earlier run ended without OnStarting.
        this.started = false;
        return base.EnsureFileExists();
    }
    protected override void OnCompleted()
    {
        if (!this.GetPrimaryNames().HasText())
        {
            // When no base document exists, the store falls back to the active document's cluster
            // settings. One of the two must be present.
            IUserStore store = this.BaseDocument() ?? this.ActiveDocument().GetClusterSettings();
            // A path is registered only for a name not already found among the store's users, so
            // repeated runs do not register it twice.
            if (store.GetUsers().FindByName(this.GetPrimaryNames().GetValue()) == null)
            {
                this.Host().RegisterPath(store, this.GetPrimaryNames().GetValue());
            }
        }
    }
    /// <summary>
    /// Every control whose value is not locked is cleared here, so this runs on each change to the
    /// tertiary, quaternary or tenth value. Locked values survive a recompute.
    /// </summary>
    protected override void UpdateState()
    {
        this.GetFirstCursor().SetSelected(!this.HasTertiaryResults());
        this.GetSecondCursor().SetSelected(this.HasTertiaryResults());
        this.GetThirdCursor().SetSelected(!this.HasTertiaryResults());
        this.GetTenthNames().SetEnabled(this.HasSecondaryResults());
        if (!this.GetTenthNames().IsLocked())
        {
            this.GetTenthNames().SetValue(string.Empty);
        }
        this.GetNinthLabel().SetEnabled(this.HasSecondaryResults());
        if (!this.GetNinthLabel().IsLocked())
        {
            this.GetNinthLabel().SetValue(false);
        }
        this.GetSecondHandle().SetEnabled(this.HasPrimaryResults());
        this.GetFirstCaption().SetEnabled(this.HasPrimaryResults());
        if (!this.GetFirstCaption().IsLocked())
        {
            this.GetFirstCaption().SetValue(false);
        }
        this.GetSecondCaption().SetEnabled(this.HasTertiaryResults());
        if (!this.GetSecondCaption().IsLocked())
        {
            this.GetSecondCaption().SetValue(false);
        }
        this.GetNinthNames().SetEnabled(!this.HasPrimaryResults());
        if (!this.GetNinthNames().IsLocked())
        {
            this.GetNinthNames().SetValue(string.Empty);
        }
        this.GetQuaternaryNames().SetEnabled(!this.HasPrimaryResults());
        if (!this.GetQuaternaryNames().IsLocked())
        {
            this.GetQuaternaryNames().SetValue(string.Empty);
        }
        // The first and second labels depend on the quaternary value, which was just recomputed
        // above. Moving these lines earlier would base them on the old quaternary value.
        this.GetFirstLabel().SetEnabled(!this.HasPrimaryResults() && !this.GetQuaternaryNames().HasText());
        if (!this.GetFirstLabel().IsLocked())
        {
            this.GetFirstLabel().SetValue(false);
        }
        this.GetSecondLabel().SetEnabled(!this.HasPrimaryResults() && !this.GetQuaternaryNames().HasText());
        if (!this.GetSecondLabel().IsLocked())
        {
            this.GetSecondLabel().SetValue(false);
        }
    }
    protected override void OnStarting()
    {
        this.started = false;
    }
    /// <summary>
    /// Lets the base run proceed once per start. The first call sets the flag and returns true, and
    /// later calls return false until OnStarting or EnsureFileExists clears it.
    /// </summary>
    protected override bool ShouldContinue()
    {
        if (this.started)
        {
            return false;
        }
        this.started = true;
        return true;
    }
    protected override string GetFileName()
    {
        return StringLookup.GetString(-1399711560);
    }
    protected override string GetArguments()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        AppendDescription(builder);
        if (this.GetQuaternaryNames().IsLocked() && !this.GetQuaternaryNames().HasText())
        {
            builder.AppendFormat(StringLookup.GetString(-1399394763), LogMonitorBase.Normalize(this.GetQuaternaryNames().GetValue()));
        }
        if (!this.GetPrimaryNames().HasText())
        {
            builder.AppendFormat(StringLookup.GetString(-1399394779), this.GetPrimaryNames().GetValue());
        }
        if (!this.GetSecondaryNames().HasText())
        {
            // Only this value goes through QuoteValue. The others are passed through Normalize or
            // inserted as they are.
            builder.AppendFormat(StringLookup.GetString(-1399394394), TextEscaper.QuoteValue(this.GetSecondaryNames().GetValue()));
        }
        // These two flags are emitted only when locked, when the quaternary value passes the same
        // check used in UpdateState, and when they are set. This mirrors their enabled condition.
        if (this.GetFirstLabel().IsLocked() && !this.GetQuaternaryNames().HasText() && this.GetFirstLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399394751));
        }
        if (this.GetSecondLabel().IsLocked() && !this.GetQuaternaryNames().HasText() && this.GetSecondLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397836));
        }
        if (this.GetThirdLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397819));
        }
        if (this.GetFourthLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397801));
        }
        if (this.GetFifthLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397787));
        }
        if (this.GetSixthLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397761));
        }
        if (this.GetSeventhLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397481));
        }
        if (this.GetEighthLabel().GetValue())
        {
            builder.Append(StringLookup.GetString(-1399397463));
        }
        if (this.GetNinthNames().IsLocked() && !this.GetNinthNames().HasText())
        {
            builder.AppendFormat(StringLookup.GetString(-1399397431), this.GetNinthNames().GetValue());
        }
        if (this.GetNinthLabel().IsLocked() && this.GetNinthLabel().GetValue())
        {
            builder.AppendFormat(StringLookup.GetString(-1399394553));
        }
        // A value equal to the constructor default of 4 adds nothing, so the argument string stays
        // short unless the user changed it. Unlike the next option, this one does not depend on
        // the lock state.
        if (this.GetFirstHandle().GetValue() != 4)
        {
            builder.AppendFormat(StringLookup.GetString(-1399394341), this.GetFirstHandle().GetValue());
        }
        // The option is written only when it is locked and differs from its default of 1. For
        // example, locked at 3 emits it, while locked at 1 or unlocked at 3 emits nothing.
        if (this.GetSecondHandle().IsLocked() && this.GetSecondHandle().GetValue() != 1)
        {
            builder.AppendFormat(StringLookup.GetString(-1399397401), this.GetSecondHandle().GetValue());
        }
        if (this.GetFirstCaption().IsLocked() && this.GetFirstCaption().GetValue())
        {
            builder.AppendFormat(StringLookup.GetString(-1399397611));
        }
        if (this.GetSecondCaption().IsLocked() && this.GetSecondCaption().GetValue())
        {
            builder.AppendFormat(StringLookup.GetString(-1399397598));
        }
        // Exactly one of these two formats is always appended, and it always comes last. When the
        // tenth value does not qualify, the tertiary value is used instead.
        if (this.GetTenthNames().IsLocked() && !this.GetTenthNames().HasText())
        {
            builder.AppendFormat(StringLookup.GetString(-1399397556), LogMonitorBase.Normalize(this.GetTenthNames().GetValue()));
        }
        else
        {
            builder.AppendFormat(StringLookup.GetString(-1399397543), LogMonitorBase.Normalize(this.GetTertiaryNames().GetValue()));
        }
        return builder.ToString();
    }
    protected override bool CanExecute()
    {
        return true;
    }
    /// <summary>
    /// The base run comes first, then the recent values are recorded and every field is
    /// deactivated. The recents are therefore stored even for values that were not emitted,
    /// including empty ones.
    /// </summary>
    protected override void Execute()
    {
        base.Execute();
        this.GetProfile().GetPrimaryStore().AddRecent(this.GetTertiaryNames().GetValue());
        CompositeWriter writer = this.GetCompositeWriter();
        writer.FirstWriter().AddRecent(this.GetQuaternaryNames().GetValue());
        writer.SecondWriter().AddRecent(this.GetTenthNames().GetValue());
        this.GetTertiaryNames().Deactivate();
        this.GetPrimaryNames().Deactivate();
        this.GetSecondaryNames().Deactivate();
        this.GetQuaternaryNames().Deactivate();
        this.GetFirstLabel().Deactivate();
        this.GetSecondLabel().Deactivate();
        this.GetThirdLabel().Deactivate();
        this.GetFourthLabel().Deactivate();
        this.GetFifthLabel().Deactivate();
        this.GetSixthLabel().Deactivate();
        this.GetSeventhLabel().Deactivate();
        this.GetEighthLabel().Deactivate();
        this.GetNinthNames().Deactivate();
        this.GetNinthLabel().Deactivate();
        this.GetTenthNames().Deactivate();
        this.GetFirstHandle().Deactivate();
        this.GetSecondHandle().Deactivate();
        this.GetFirstCaption().Deactivate();
        this.GetSecondCaption().Deactivate();
    }
    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(this.GetStyle());
    }
    /// <summary>
    /// With an active document, the recent-value writer is keyed by both the cluster and the
    /// document. Otherwise it is keyed by the base document alone. In that case BaseDocument must
    /// be non-null, or this call throws.
    /// </summary>
    private CompositeWriter GetCompositeWriter()
    {
        if (this.ActiveDocument() != null)
        {
            return this.GetProfile().GetItems().FindOrAdd(this.ActiveDocument().GetClusterSettings().GetTooltip(), this.ActiveDocument().GetTooltip());
        }
        return this.GetProfile().GetItems().FindOrAdd(this.BaseDocument().GetTooltip());
    }
    public TextObservable GetPrimaryNames()
    {
        return this.primaryNames;
    }
    private void SetPrimaryNames(TextObservable value)
    {
        this.primaryNames = value;
    }
    /// <summary>
    /// The leading empty entry gives the list a blank choice ahead of the user names.
    /// </summary>
    public IEnumerable<string> GetPrimaryList()
    {
        yield return string.Empty;
        IUserStore store = this.BaseDocument() ?? this.ActiveDocument().GetClusterSettings();
        foreach (IDocumentEntry entry in store.GetUsers())
        {
            yield return entry.GetTooltip();
        }
    }
    public TextObservable GetSecondaryNames()
    {
        return this.secondaryNames;
    }
    private void SetSecondaryNames(TextObservable value)
    {
        this.secondaryNames = value;
    }
    /// <summary>
    /// The blank choice is yielded even when there is no active document, so the list is never
    /// empty.
    /// </summary>
    public IEnumerable<string> GetSecondaryList()
    {
        yield return string.Empty;
        if (this.ActiveDocument() == null)
        {
            yield break;
        }
        foreach (IUserEditor editor in this.ActiveDocument().GetDocuments())
        {
            yield return editor.GetTooltip();
        }
    }
    public TextObservable GetTertiaryNames()
    {
        return this.tertiaryNames;
    }
    public IEnumerable<string> GetTertiaryList()
    {
        return this.GetProfile().GetPrimaryStore();
    }
    public TextObservable GetQuaternaryNames()
    {
        return this.quaternaryNames;
    }
    public IEnumerable<string> GetQuaternaryList()
    {
        return this.GetCompositeWriter().FirstWriter();
    }
    public BoolSetting GetFirstLabel()
    {
        return this.firstLabel;
    }
    private void SetFirstLabel(BoolSetting value)
    {
        this.firstLabel = value;
    }
    public BoolSetting GetSecondLabel()
    {
        return this.secondLabel;
    }
    private void SetSecondLabel(BoolSetting value)
    {
        this.secondLabel = value;
    }
    public BoolSetting GetThirdLabel()
    {
        return this.thirdLabel;
    }
    private void SetThirdLabel(BoolSetting value)
    {
        this.thirdLabel = value;
    }
    public BoolSetting GetFourthLabel()
    {
        return this.fourthLabel;
    }
    private void SetFourthLabel(BoolSetting value)
    {
        this.fourthLabel = value;
    }
    public BoolSetting GetFifthLabel()
    {
        return this.fifthLabel;
    }
    private void SetFifthLabel(BoolSetting value)
    {
        this.fifthLabel = value;
    }
    public BoolSetting GetSixthLabel()
    {
        return this.sixthLabel;
    }
    private void SetSixthLabel(BoolSetting value)
    {
        this.sixthLabel = value;
    }
    public BoolSetting GetSeventhLabel()
    {
        return this.seventhLabel;
    }
    private void SetSeventhLabel(BoolSetting value)
    {
        this.seventhLabel = value;
    }
    public BoolSetting GetEighthLabel()
    {
        return this.eighthLabel;
    }
    private void SetEighthLabel(BoolSetting value)
    {
        this.eighthLabel = value;
    }
    public TextObservable GetNinthNames()
    {
        return this.ninthNames;
    }
    private void SetNinthNames(TextObservable value)
    {
        this.ninthNames = value;
    }
    public BoolSetting GetNinthLabel()
    {
        return this.ninthLabel;
    }
    public TextObservable GetTenthNames()
    {
        return this.tenthNames;
    }
    public IEnumerable<string> GetTenthList()
    {
        return this.GetCompositeWriter().SecondWriter();
    }
    public IntegerValue GetFirstHandle()
    {
        return this.firstHandle;
    }
    public IntegerValue GetSecondHandle()
    {
        return this.secondHandle;
    }
    public BoolSetting GetFirstCaption()
    {
        return this.firstCaption;
    }
    public BoolSetting GetSecondCaption()
    {
        return this.secondCaption;
    }
    protected override string GetDirectory()
    {
        return this.GetProfile().GetSecondaryPath();
    }
    protected override void SetDirectory(string path)
    {
        this.GetProfile().SetSecondaryPath(path);
    }
    protected override ExprKind GetOutputFormat()
    {
        return ExprKind.Csv;
    }
    private ProfileSettings2 GetProfile()
    {
        return this.Host().Host().GetProfileSettings();
    }
    private void OnTertiaryNamesChanged(string value)
    {
        this.UpdateState();
    }
    private void OnQuaternaryNamesChanged(string value)
    {
        this.UpdateState();
    }
    private void OnTenthNamesChanged(string value)
    {
        this.UpdateState();
    }
}
/// <summary>
/// Follows the same rules as NamedStringSet, except that it takes a read-only list and has no bulk
/// add.
/// </summary>
internal sealed class NamedStringList
{
    private readonly string name;
    private readonly List<string> items;
    internal NamedStringList(string name, IReadOnlyList<string> items)
    {
        if (name == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399451217));
        }
        if (items == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399451214));
        }
        this.name = name;
        this.items = new List<string>(items);
    }
    internal NamedStringList(string name, string item)
        : this(name, new List<string>() { item })
    {
    }
    internal NamedStringList(NamedStringList other)
    {
        name = other.Name();
        items = new List<string>(other.Items());
    }
    internal void AddUnique(string item)
    {
        if (items.IndexOf(item) == -1)
        {
            items.Add(item);
        }
    }
    internal bool IsSameAs(NamedStringList other)
    {
        return Name() == other.Name() && SequenceEquality.SequenceEquals(Items(), other.Items());
    }
    public string Name()
    {
        return name;
    }
    public IReadOnlyList<string> Items()
    {
        return items;
    }
}
