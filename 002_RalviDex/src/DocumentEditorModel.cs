/*
 * Holds the state behind a form for defining an index and keeps the form's controls consistent
 * with it. Attach or Detach supplies the editor and picks a mode: a new index, a copy of an
 * existing one, or an existing one opened by name. CanRefresh then fills the form from the user
 * list. ApplyChanges turns the form into a QueryState and passes it to the async handler, while
 * the save button writes the equivalent query text to a sink. Every observable that gates other
 * controls re-runs UpdateControls when it changes. The file also defines a node exception, a
 * placeholder menu node, a resource-string accessor and an immutable four-string parameter holder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MongoDB.Bson;

internal sealed class DocumentEditorModel : StatefulBase, IEditorPane, IPageActions
{
    /// <summary>
    /// Wraps OnOpenClicked, so the open button applies the changes without completing the load
    /// afterwards.
    /// </summary>
    private readonly IEditorState openButton;

    /// <summary>
    /// Wraps OnSaveClicked, which writes the query text instead of running it.
    /// </summary>
    private readonly IEditorState saveButton;

    private readonly TextObservable titleLabel;

    /// <summary>
    /// Exposed through GetBodyPanel and mapped to the background flag of QueryState.
    /// </summary>
    private readonly BoolSetting bodyPanel;

    /// <summary>
    /// Exposed through GetHeaderPanel, not under its own name, and mapped to the drop-duplicates
    /// flag; UpdateControls enables it only while sidePanel is true.
    /// </summary>
    private readonly BoolSetting sideOption;

    /// <summary>
    /// Mapped to the unique flag; its change handler re-runs UpdateControls because it gates
    /// sideOption.
    /// </summary>
    private readonly BoolSetting sidePanel;

    /// <summary>
    /// Exposed through GetFooterPanel and mapped to the sparse flag.
    /// </summary>
    private readonly BoolSetting extraOption;

    /// <summary>
    /// Holds the index keys as document text; BuildState parses it, and a non-empty value is one
    /// condition for the primary stage flag.
    /// </summary>
    private readonly TextObservable firstField;

    private readonly TextObservable secondField;

    private readonly TextObservable thirdField;

    private readonly TextObservable fourthField;

    private readonly TextObservable fifthField;

    private readonly TextObservable sixthField;

    private readonly TextObservable seventhField;

    private readonly TextObservable eighthField;

    private readonly TextObservable ninthField;

    /// <summary>
    /// Mapped to the expire-enabled flag; UpdateControls enables grid only while it is true.
    /// </summary>
    private readonly BoolSetting panel;

    /// <summary>
    /// Mapped to the expire-after-seconds value.
    /// </summary>
    private readonly IntegerValue grid;

    /// <summary>
    /// Null until Attach or Detach runs; CanRefresh, IsReadOnly, SupportsExtraOptions and
    /// OnSaveClicked all dereference it.
    /// </summary>
    private IUserEditor editor;

    /// <summary>
    /// Only the two Attach overloads assign it; ApplyChanges uses it both to test the state and to
    /// create the index.
    /// </summary>
    private IAsyncHandler queryHandler;

    /// <summary>
    /// An empty string means no copy source; CanRefresh checks this before existingName, so copy
    /// mode wins if both are set.
    /// </summary>
    private string copySourceName;

    /// <summary>
    /// A non-empty value selects edit mode, and IsDirty reports true exactly when this is
    /// non-empty.
    /// </summary>
    private string existingName;

    /// <summary>
    /// Set only for the duration of ApplyChanges so that UpdateControls can lock the actions while
    /// the handler works.
    /// </summary>
    private bool isRunning;

    private readonly IErrorLogger2 errorLogger;

    private readonly IPlainTextSink textSink;

    /// <summary>
    /// Used for its instance ToJson; parsing and number formatting go through its static helpers.
    /// </summary>
    private readonly BsonConverter converter;

    /// <summary>
    /// The four handler fields are multicast delegates; every call site uses ?.Invoke, so having no
    /// subscribers is allowed.
    /// </summary>
    private ShowHandler2 showHandler;

    private SimpleHandler2 hideHandler;

    private IndexHandler2 indexHandler;

    private StringSequenceHandler validateHandler;

    public DocumentEditorModel(IErrorLogger2 errorLogger, IPlainTextSink textSink)
    {
        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398082));
        }
        if (textSink == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398079));
        }
        this.errorLogger = errorLogger;
        this.textSink = textSink;
        converter = new BsonConverter();
        // Empty strings keep CanRefresh on the new-index branch until Attach or Detach replaces
        // them.
        copySourceName = string.Empty;
        existingName = string.Empty;
        openButton = new StateNotifier(new PageEndHandler(OnOpenClicked));
        saveButton = new StateNotifier(new PageEndHandler(OnSaveClicked));
        titleLabel = new TextObservable();
        // Title, sidePanel, firstField and panel get change handlers because UpdateControls reads
        // exactly these values in its enabling and locking conditions.
        GetTitleLabel().AddChangedHandler(new ValueChangedHandler<string>(OnTitleChanged));
        bodyPanel = new BoolSetting();
        sideOption = new BoolSetting();
        sidePanel = new BoolSetting();
        GetSidePanel().AddChangedHandler(new ValueChangedHandler<bool>(OnSidePanelChanged));
        extraOption = new BoolSetting();
        firstField = new TextObservable();
        GetFirstField().AddChangedHandler(new ValueChangedHandler<string>(OnFirstFieldChanged));
        thirdField = new TextObservable();
        secondField = new TextObservable();
        fourthField = new TextObservable();
        fifthField = new TextObservable();
        sixthField = new TextObservable();
        seventhField = new TextObservable();
        eighthField = new TextObservable();
        // Starts false, so UpdateControls leaves grid disabled until expiry is switched on.
        panel = new BoolSetting(false);
        GetPanel().AddChangedHandler(new ValueChangedHandler<bool>(OnPanelChanged));
        grid = new IntegerValue(0);
        ninthField = new TextObservable(StringLookup.GetString(-1399676256));
    }

    /// <summary>
    /// Sets up a new index. Both arguments are required and the mode strings stay empty, so
    /// CanRefresh takes the third branch.
    /// </summary>
    public void Attach(IUserEditor editor, IAsyncHandler handler)
    {
        if (editor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398060));
        }
        if (handler == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398049));
        }
        this.editor = editor;
        queryHandler = handler;
        NotifyIfReady();
    }

    /// <summary>
    /// Sets up copy mode. An empty or null sourceName is rejected with ArgumentNullException,
    /// because the empty string is the marker for no copy.
    /// </summary>
    public void Attach(IUserEditor editor, string sourceName, IAsyncHandler handler)
    {
        if (editor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398046));
        }
        if (string.IsNullOrEmpty(sourceName))
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398027));
        }
        if (handler == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398024));
        }
        this.editor = editor;
        copySourceName = sourceName;
        queryHandler = handler;
        NotifyIfReady();
    }

    /// <summary>
    /// Sets up edit mode without assigning queryHandler. Only null is rejected, so an empty name is
    /// accepted and leaves edit mode off.
    /// </summary>
    public void Detach(IUserEditor editor, string name)
    {
        if (editor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396733));
        }
        if (name == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396714));
        }
        this.editor = editor;
        existingName = name;
        NotifyIfReady();
    }

    /// <summary>
    /// Returns false, after showing the message, if the users can't be fetched. Otherwise it fills
    /// the form in one of three modes, loads the user names and returns true.
    /// </summary>
    protected override bool CanRefresh()
    {
        NamedItemCollection2<IDatabaseAware> items;
        try
        {
            items = editor.GetUsers();
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex.Message);
            return false;
        }
        if (copySourceName != string.Empty)
        {
            // The FindByName result is used directly, so the named source has to be among the
            // fetched items.
            IDatabaseAware source = items.FindByName(copySourceName);
            LoadState(source.GetSource());
            // Runs after LoadState so that the copied settings keep everything except the name,
            // which is replaced by a unique name derived from the source's name.
            GetTitleLabel().SetValue(items.GenerateUniqueName(copySourceName, true));
        }
        else if (existingName != string.Empty)
        {
            IDatabaseAware existing = items.FindByName(existingName);
            LoadState(existing.GetSource());
        }
        else
        {
            // For a new index, the title is made unique from a fixed base name and the key field
            // gets a default text.
            GetTitleLabel().SetValue(items.GenerateUniqueName(StringLookup.GetString(-1399738118), true));
            GetFirstField().SetValue(StringLookup.GetString(-1399417887));
        }
        // Runs on every successful path, after the fields are filled.
        LoadUserNames();
        return true;
    }

    /// <summary>
    /// The public path completes the load after applying, whereas OnOpenClicked passes false and
    /// keeps the form open.
    /// </summary>
    public override void ApplyChanges()
    {
        ApplyChanges(true);
    }

    private void OnOpenClicked()
    {
        ApplyChanges(false);
    }

    /// <summary>
    /// Builds the same QueryState that ApplyChanges would use and writes the resulting query text.
    /// Parse errors from BuildState are shown through errorLogger rather than propagated.
    /// </summary>
    private void OnSaveClicked()
    {
        try
        {
            QueryTextBuilder builder = new QueryTextBuilder();
            QueryState state = BuildState();
            textSink.WriteText(builder.BuildQuery(state, editor.GetTooltip(), editor.GetEntry().GetClusterSettings().GetLogger()));
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex);
        }
    }

    /// <summary>
    /// async void, so every exception is caught here: the error is shown and completeAfterwards is
    /// cleared, which means a failed run never calls CompleteLoad.
    /// </summary>
    private async void ApplyChanges(bool completeAfterwards)
    {
        bool handled = false;
        // The flag is set and the controls refreshed before any work starts, so the actions are
        // locked while the handler runs.
        isRunning = true;
        UpdateControls();
        try
        {
            QueryState state = BuildState();
            // The result is kept because it decides both whether the show handler fires now and
            // whether the hide handler fires in finally, which keeps the two calls paired.
            handled = queryHandler.CanHandle(state);
            if (handled)
            {
                showHandler?.Invoke();
            }
            // The progress callback is attached only around CreateIndexAsync and cleared in
            // finally, so progress is forwarded to indexHandler only during this call.
            queryHandler.ProgressCallback = new IndexCallback(OnProgress);
            await queryHandler.CreateIndexAsync(state);
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex);
            completeAfterwards = false;
        }
        finally
        {
            isRunning = false;
            queryHandler.ProgressCallback = null;
            if (handled)
            {
                hideHandler?.Invoke();
            }
        }
        // Runs after finally has reset isRunning, so the controls unlock whether the run succeeded
        // or failed.
        UpdateControls();
        if (completeAfterwards)
        {
            CompleteLoad();
        }
    }

    private void OnProgress(int value)
    {
        indexHandler?.Invoke(value);
    }

    /// <summary>
    /// The inverse of BuildState: copies each option into its observable. Optional numbers that are
    /// absent become empty text, and null weights become empty text.
    /// </summary>
    private void LoadState(QueryState state)
    {
        GetTitleLabel().SetValue(state.GetName());
        GetSidePanel().SetValue(state.GetUnique());
        GetBodyPanel().SetValue(state.GetBackground());
        GetHeaderPanel().SetValue(state.GetDropDuplicates());
        GetFooterPanel().SetValue(state.GetSparse());
        GetThirdField().SetValue(state.GetTextOptions().GetDefaultLanguage());
        GetSecondField().SetValue(state.GetTextOptions().GetLanguageOverride());
        GetFourthField().SetValue(state.GetTextOptions().GetWeights() != null ? converter.ToJson(state.GetTextOptions().GetWeights()) : string.Empty);
        GetFifthField().SetValue(state.GetBucketSize().HasValue() ? BsonConverter.FormatDouble(state.GetBucketSize().GetValue()) : string.Empty);
        GetSixthField().SetValue(state.GetGeoOptions().HasBits() ? BsonConverter.FormatDouble(state.GetGeoOptions().GetBits()) : string.Empty);
        GetSeventhField().SetValue(state.GetGeoOptions().HasMin() ? BsonConverter.FormatDouble(state.GetGeoOptions().GetMin()) : string.Empty);
        GetEighthField().SetValue(state.GetGeoOptions().HasMax() ? BsonConverter.FormatDouble(state.GetGeoOptions().GetMax()) : string.Empty);
        GetPanel().SetValue(state.GetExpireEnabled());
        GetGrid().SetValue(state.GetExpireAfterSeconds());
        // The key text is an opening string, then each key preceded by a prefix string, with a
        // separator between keys but not after the last, then a closing string. For two keys this
        // gives open+prefix+k0+sep+prefix+k1+close.
        string keys = StringLookup.GetString(-1399673739);
        for (int i = 0; i < state.GetKeys().Count; i++)
        {
            keys = keys + StringLookup.GetString(-1399396711) + state.GetKeys()[i].ToString();
            if (i != state.GetKeys().Count - 1)
            {
                keys += StringLookup.GetString(-1399676694);
            }
        }
        keys += StringLookup.GetString(-1399720583);
        GetFirstField().SetValue(keys);
        // When extra options aren't supported, ninthField keeps the text it was given in the
        // constructor.
        if (SupportsExtraOptions())
        {
            GetNinthField().SetValue(converter.ToJson(state.GetExtraOptions()));
        }
    }

    /// <summary>
    /// Each parse step throws UnknownKeyException carrying a field label, so a caller can report
    /// which input was bad.
    /// </summary>
    private QueryState BuildState()
    {
        QueryState state = new QueryState();
        state.SetName(GetTitleLabel().GetValue());
        state.SetUnique(GetSidePanel().GetValue());
        state.SetBackground(GetBodyPanel().GetValue());
        state.SetDropDuplicates(GetHeaderPanel().GetValue());
        state.SetSparse(GetFooterPanel().GetValue());
        state.GetTextOptions().SetDefaultLanguage(GetThirdField().GetValue());
        state.GetTextOptions().SetLanguageOverride(GetSecondField().GetValue());
        // Trimmed blank weights become null, mirroring LoadState, which shows null weights as
        // empty text.
        string weights = GetFourthField().GetValue().Trim();
        state.GetTextOptions().SetWeights(weights == string.Empty ? null : ParseDocument(weights, StringLookup.GetString(-1399722036)));
        if (GetFifthField().HasText())
        {
            state.GetBucketSize().SetHasValue(false);
        }
        else
        {
            state.GetBucketSize().SetValue(ParseNumber(GetFifthField().GetValue(), StringLookup.GetString(-1399722817)));
        }
        if (GetSixthField().HasText())
        {
            state.GetGeoOptions().SetHasBits(false);
        }
        else
        {
            state.GetGeoOptions().SetBits(ParseNumber(GetSixthField().GetValue(), StringLookup.GetString(-1399722941)));
        }
        if (GetSeventhField().HasText())
        {
            state.GetGeoOptions().SetHasMin(false);
        }
        else
        {
            state.GetGeoOptions().SetMin(ParseNumber(GetSeventhField().GetValue(), StringLookup.GetString(-1399722969)));
        }
        if (GetEighthField().HasText())
        {
            state.GetGeoOptions().SetHasMax(false);
        }
        else
        {
            state.GetGeoOptions().SetMax(ParseNumber(GetEighthField().GetValue(), StringLookup.GetString(-1399723003)));
        }
        state.SetExpireEnabled(GetPanel().GetValue());
        state.SetExpireAfterSeconds(GetGrid().GetValue());
        // The key text must parse as a document. Each element becomes one key, in document order.
        foreach (BsonElement element in ParseDocument(GetFirstField().GetValue(), StringLookup.GetString(-1399723684)))
        {
            BsonFieldView key = new BsonFieldView(element);
            state.GetKeys().Add(key);
        }
        // When extra options aren't supported, an empty document is stored instead of parsing the
        // text.
        if (SupportsExtraOptions())
        {
            state.SetExtraOptions(ParseDocument(GetNinthField().GetValue(), StringLookup.GetString(-1399722890)));
        }
        else
        {
            state.SetExtraOptions(new BsonDocument());
        }
        return state;
    }

    /// <summary>
    /// Edit mode (IsDirty) disables every editable field. sideOption depends on sidePanel and grid
    /// depends on panel. The primary stage lock flag is true only when not in edit mode, the title
    /// and key text are non-empty and nothing is running; the open button copies that flag.
    /// </summary>
    private void UpdateControls()
    {
        GetOpenButton().SetSelected(!IsDirty());
        PrimaryStage().SetSelected(!IsDirty());
        PrimaryStage().SetLocked(!IsDirty() && GetTitleLabel().GetValue() != string.Empty && GetFirstField().GetValue() != string.Empty && !isRunning);
        GetOpenButton().SetLocked(PrimaryStage().IsLocked());
        // The secondary stage and the save button depend only on whether a run is in progress.
        SecondaryStage().SetLocked(!isRunning);
        GetSaveButton().SetLocked(!isRunning);
        GetTitleLabel().SetEnabled(!IsDirty());
        GetBodyPanel().SetEnabled(!IsDirty());
        GetHeaderPanel().SetEnabled(!IsDirty() && GetSidePanel().GetValue());
        GetSidePanel().SetEnabled(!IsDirty());
        GetFooterPanel().SetEnabled(!IsDirty());
        GetFirstField().SetEnabled(!IsDirty());
        GetSecondField().SetEnabled(!IsDirty());
        GetThirdField().SetEnabled(!IsDirty());
        GetFourthField().SetEnabled(!IsDirty());
        GetFifthField().SetEnabled(!IsDirty());
        GetSixthField().SetEnabled(!IsDirty());
        GetSeventhField().SetEnabled(!IsDirty());
        GetEighthField().SetEnabled(!IsDirty());
        // The ninth field's selected flag reflects support, separately from whether it is
        // editable.
        GetNinthField().SetSelected(SupportsExtraOptions());
        GetNinthField().SetEnabled(SupportsExtraOptions() && !IsDirty());
        GetPanel().SetEnabled(!IsDirty());
        GetGrid().SetEnabled(!IsDirty() && GetPanel().GetValue());
    }

    /// <summary>
    /// Any parse failure is replaced by UnknownKeyException carrying fieldName, and the original
    /// exception is discarded.
    /// </summary>
    private static double ParseNumber(string text, string fieldName)
    {
        try
        {
            return BsonConverter.ParseDouble(text);
        }
        catch
        {
            throw new UnknownKeyException(fieldName);
        }
    }

    /// <summary>
    /// Uses the lenient document parser and turns any failure into UnknownKeyException, in the same
    /// way as ParseNumber.
    /// </summary>
    private static BsonDocument ParseDocument(string text, string fieldName)
    {
        try
        {
            return BsonConverter.ParseLenientDocument(text);
        }
        catch
        {
            throw new UnknownKeyException(fieldName);
        }
    }

    /// <summary>
    /// The callback forwards the names to validateHandler only while IsLoaded() returns false, so
    /// names that arrive after loading has finished are dropped.
    /// </summary>
    private void LoadUserNames()
    {
        editor.GetUserNamesWithHandler(true, new NamesHandler((IEnumerable<string> names) =>
        {
            if (!IsLoaded())
            {
                validateHandler?.Invoke(names);
            }
        }));
    }

    public IEditorState GetOpenButton()
    {
        return openButton;
    }

    public IEditorState GetSaveButton()
    {
        return saveButton;
    }

    public TextObservable GetTitleLabel()
    {
        return titleLabel;
    }

    public BoolSetting GetBodyPanel()
    {
        return bodyPanel;
    }

    /// <summary>
    /// Returns sideOption; LoadState and BuildState treat it as the drop-duplicates flag.
    /// </summary>
    public BoolSetting GetHeaderPanel()
    {
        return sideOption;
    }

    public BoolSetting GetSidePanel()
    {
        return sidePanel;
    }

    /// <summary>
    /// Returns extraOption; LoadState and BuildState treat it as the sparse flag.
    /// </summary>
    public BoolSetting GetFooterPanel()
    {
        return extraOption;
    }

    public TextObservable GetFirstField()
    {
        return firstField;
    }

    public TextObservable GetSecondField()
    {
        return secondField;
    }

    public TextObservable GetThirdField()
    {
        return thirdField;
    }

    public TextObservable GetFourthField()
    {
        return fourthField;
    }

    /// <summary>
    /// Reads a setting through the editor's entry, so it needs Attach or Detach to have run first.
    /// </summary>
    public bool IsReadOnly()
    {
        return editor.GetEntry().GetClusterSettings().GetSettings().IsExpanded();
    }

    public TextObservable GetFifthField()
    {
        return fifthField;
    }

    public TextObservable GetSixthField()
    {
        return sixthField;
    }

    public TextObservable GetSeventhField()
    {
        return seventhField;
    }

    public TextObservable GetEighthField()
    {
        return eighthField;
    }

    public TextObservable GetNinthField()
    {
        return ninthField;
    }

    public BoolSetting GetPanel()
    {
        return panel;
    }

    public IntegerValue GetGrid()
    {
        return grid;
    }

    /// <summary>
    /// True only after Detach was given a non-empty name; UpdateControls uses it to lock the form
    /// when an existing index is opened.
    /// </summary>
    public bool IsDirty()
    {
        return existingName != string.Empty;
    }

    /// <summary>
    /// Checked by LoadState, BuildState and UpdateControls; it reads through the editor's entry and
    /// logger, so it also needs an attached editor.
    /// </summary>
    private bool SupportsExtraOptions()
    {
        return editor.GetEntry().GetClusterSettings().GetLogger().IsAtLeast3_2();
    }

    /// <summary>
    /// Each Add/Remove pair combines or removes a delegate on the matching multicast field.
    /// </summary>
    public void AddShowHandler(ShowHandler2 value)
    {
        showHandler += value;
    }

    public void RemoveShowHandler(ShowHandler2 value)
    {
        showHandler -= value;
    }

    public void AddHideHandler(SimpleHandler2 value)
    {
        hideHandler += value;
    }

    public void RemoveHideHandler(SimpleHandler2 value)
    {
        hideHandler -= value;
    }

    public void AddIndexHandler(IndexHandler2 value)
    {
        indexHandler += value;
    }

    public void RemoveIndexHandler(IndexHandler2 value)
    {
        indexHandler -= value;
    }

    public void AddValidateHandler(StringSequenceHandler value)
    {
        validateHandler += value;
    }

    public void RemoveValidateHandler(StringSequenceHandler value)
    {
        validateHandler -= value;
    }

    /// <summary>
    /// The four change handlers ignore the new value and only re-run UpdateControls, which reads
    /// the current values itself.
    /// </summary>
    private void OnTitleChanged(string value)
    {
        UpdateControls();
    }

    private void OnSidePanelChanged(bool value)
    {
        UpdateControls();
    }

    private void OnFirstFieldChanged(string value)
    {
        UpdateControls();
    }

    private void OnPanelChanged(bool value)
    {
        UpdateControls();
    }
}

/// <summary>
/// The message is the node's tooltip placed between two lookup strings, so node must not be null.
/// </summary>
internal sealed class InvalidNodeException : System.Exception
{
    public InvalidNodeException(INodeBase node)
        : base(string.Concat(StringLookup.GetString(-1399657786), node.GetTooltip(), StringLookup.GetString(-1399657781)))
    {
    }
}

/// <summary>
/// A menu node with a fixed caption that is offered for every holder, can't expand and has no
/// image.
/// </summary>
internal sealed class NullEntry : MenuNode
{
    public NullEntry()
        : base(StringLookup.GetString(-1399655101))
    {
    }

    public override bool IsAvailableFor(INodeBase itemHolder)
    {
        return true;
    }

    public override bool CanExpand()
    {
        return false;
    }

    public override Image GetImage()
    {
        return null;
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399655086);
    }
}

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class LocalizedStrings {

    /// <summary>
    /// Created on the first ResourceManager() call and reused afterwards.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceManager;

    /// <summary>
    /// Null until SetCulture is called; a null culture makes ResourceManager.GetString use the
    /// current UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal LocalizedStrings()
    {
    }

    public static global::System.Resources.ResourceManager ResourceManager()
    {
        if ((resourceManager == null))
        {
            resourceManager = new global::System.Resources.ResourceManager(StringLookup.GetString(-1399671610), typeof(LocalizedStrings).Assembly);
        }
        return resourceManager;
    }

    public static global::System.Globalization.CultureInfo Culture()
    {
        return resourceCulture;
    }

    public static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }

    /// <summary>
    /// Each LoadTextNN fetches one resource string, whose key comes from StringLookup, in
    /// resourceCulture.
    /// </summary>
    public static string LoadText01()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671569), resourceCulture);
    }

    public static string LoadText02()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671555), resourceCulture);
    }

    public static string LoadText03()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671800), resourceCulture);
    }

    public static string LoadText04()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671780), resourceCulture);
    }

    public static string LoadText05()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671764), resourceCulture);
    }

    public static string LoadText06()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671753), resourceCulture);
    }

    public static string LoadText07()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671743), resourceCulture);
    }

    public static string LoadText08()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671722), resourceCulture);
    }

    public static string LoadText09()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671712), resourceCulture);
    }

    public static string LoadText10()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671683), resourceCulture);
    }

    public static string LoadText11()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671400), resourceCulture);
    }

    public static string LoadText12()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671368), resourceCulture);
    }

    public static string LoadText13()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671341), resourceCulture);
    }

    public static string LoadText14()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671318), resourceCulture);
    }

    public static string LoadText15()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671547), resourceCulture);
    }

    public static string LoadText16()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671544), resourceCulture);
    }

    public static string LoadText17()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671521), resourceCulture);
    }

    public static string LoadText18()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671507), resourceCulture);
    }

    public static string LoadText19()
    {
        return ResourceManager().GetString(StringLookup.GetString(-1399671493), resourceCulture);
    }
}

/// <summary>
/// Immutable holder for four strings that must all be non-null; FirstValue through FourthValue
/// return them in constructor order.
/// </summary>
internal sealed class ConnectionParameters
{
    private readonly string commandsTitle;

    private readonly string commandsDescription;

    private readonly string mongoDbDownloadTitle;

    private readonly string mongoDbDownloadDescription;

    public ConnectionParameters(string commandsTitle, string commandsDescription, string mongoDbDownloadTitle, string mongoDbDownloadDescription)
    {
        if ((commandsTitle == null))
        {
            throw new global::System.ArgumentNullException(StringLookup.GetString(-1399772441));
        }
        if ((commandsDescription == null))
        {
            throw new global::System.ArgumentNullException(StringLookup.GetString(-1399772438));
        }
        if ((mongoDbDownloadTitle == null))
        {
            throw new global::System.ArgumentNullException(StringLookup.GetString(-1399772419));
        }
        if ((mongoDbDownloadDescription == null))
        {
            throw new global::System.ArgumentNullException(StringLookup.GetString(-1399772672));
        }
        this.commandsTitle = commandsTitle;
        this.commandsDescription = commandsDescription;
        this.mongoDbDownloadTitle = mongoDbDownloadTitle;
        this.mongoDbDownloadDescription = mongoDbDownloadDescription;
    }

    public string FirstValue()
    {
        return this.commandsTitle;
    }

    public string SecondValue()
    {
        return this.commandsDescription;
    }

    public string ThirdValue()
    {
        return this.mongoDbDownloadTitle;
    }

    public string FourthValue()
    {
        return this.mongoDbDownloadDescription;
    }
}
