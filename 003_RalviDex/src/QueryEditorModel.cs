/*
 * Edits the definition of a new view: a name, a source collection chosen from the session's
 * collections and an aggregation pipeline text. Initialize fills these with defaults and starts
 * the model, and edits to the name or source re-run UpdateState, which enables Handle and
 * ExportCommand together. Both commands go through BuildViewProperties: Handle creates the view's
 * column set and selects it in the explorer tree, and ExportCommand writes the equivalent script
 * text. Errors in either path are logged instead of thrown.
 */
using System;

internal class QueryEditorModel : ObservableModelBase, IQueryEditor2, IGroupedItems
{
    private readonly ObservableState exportCommand;

    private readonly ColorBrush stageText;

    private ChoiceProperty currentQuery;

    private readonly ColorBrush resultStageText;

    private readonly IMapperFeed resultSink;

    private IMongoRepository session;

    private readonly IDatabaseSession2 workareaModel;

    private readonly IItemCollection2 dbExplorerTreeModel;

    private readonly ILogger errorDialog;

    private readonly ITextWriter showCommandAction;

    public QueryEditorModel(
        IDatabaseSession2 workareaModel,
        IItemCollection2 dbExplorerTreeModel,
        ILogger errorDialog,
        ITextWriter showCommandAction)
    {
        if (workareaModel == null) throw new ArgumentNullException("workareaModel");
        if (dbExplorerTreeModel == null) throw new ArgumentNullException("dbExplorerTreeModel");
        if (errorDialog == null) throw new ArgumentNullException("errorDialog");
        if (showCommandAction == null) throw new ArgumentNullException("showCommandAction");

        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.errorDialog = errorDialog;
        this.showCommandAction = showCommandAction;
        // The export command calls ShowCommand, while Handle, from the base class, calls Pause.
        this.exportCommand = new ObservableState(this.ShowCommand);
        this.stageText = new ColorBrush();
        // Registers OnStageTextChanged on the name text through imethod_8, so name edits refresh
        // command state.
        this.StageText.imethod_8(this.OnStageTextChanged);
        this.resultStageText = new ColorBrush();
        this.resultSink = new ConnectionOptionsModel();
    }

    /// <summary>
    /// Must run before either command is used, since BuildViewProperties reads the session-derived
    /// CurrentQuery. The name starts as a unique name built from "view", and the pipeline text
    /// lists aggregation stages with empty bodies as a template. UpdateState runs after all
    /// defaults are set, then Start raises Progress.
    /// </summary>
    public void Initialize(IMongoRepository session, string text)
    {
        this.session = session;
        this.StageText.imethod_2(session.Views.MakeUniqueName("view", true));
        this.CurrentQuery = new ChoiceProperty(text, session.Collections.GetNames());
        // CurrentQuery is a new object on every Initialize, so its change handler is registered
        // here rather than in the constructor.
        this.CurrentQuery.imethod_8(this.OnQueryChanged);
        this.ResultStageText
            .imethod_2(
                "[\r\n  { $collStats : { } },\r\n  { $project : { } },\r\n  { $match : { } },\r\n  { $redact : { } },\r\n  { $limit : { } },\r\n  { $skip : { } },\r\n  { $unwind : { } },\r\n  { $group : { } },\r\n  { $sample : { } },\r\n  { $sort : { } },\r\n  { $geoNear : { } },\r\n  { $lookup : { } },                                                                                                                                                                    \r\n  { $out : { } },\r\n  { $indexStats : { } },\r\n  { $facet : { } },\r\n  { $bucket : { } },\r\n  { $bucketAuto : { } },\r\n  { $sortByCount : { } },\r\n  { $addFields : { } },\r\n  { $replaceRoot : { } },\r\n  { $count : { } },\r\n  { $graphLookup : { } }\r\n]");
        this.ResultSink.AddMapper(new CollationOptions());
        this.UpdateState();

        this.Start();
    }

    public override void Pause()
    {
        try
        {
            var queryAndProjection = BuildViewProperties();
            var collectionHandle = this.workareaModel.CreateColumnSet(this.session, queryAndProjection);
            this.dbExplorerTreeModel.SetItemSelected(collectionHandle, true);

            // Stop, and so Finished, is reached only when creation and selection both succeed; on
            // failure the error is logged and the model stays started.
            Stop();
        }
        catch (Exception e)
        {
            this.errorDialog.LogError(e);
        }
    }

    private void UpdateState()
    {
        // Both commands are enabled only when StageText.method_1() is false, CurrentQuery exists
        // and its method_1() is false; the null check covers calls that arrive before Initialize
        // assigns CurrentQuery.
        var flag = !this.StageText.method_1() && this.CurrentQuery != null
                                               && !this.CurrentQuery.method_1();
        this.Handle.SetIsOpen(flag);
        this.ExportCommand.SetIsOpen(flag);
    }

    private ViewProperties BuildViewProperties()
    {
        var queryAndProjection = new ViewProperties();
        queryAndProjection.SetName(this.StageText.imethod_1());
        queryAndProjection.SetSourceTable(this.CurrentQuery.imethod_1());
        // Parsing the pipeline text throws on malformed input; both callers catch and log it.
        queryAndProjection.SetPipeline(BsonConverter.ParseArray(this.ResultStageText.imethod_1()));
        // Runs on every build, so both Pause and ShowCommand pass the properties' collation to
        // ResultSink.RemoveMapper.
        this.ResultSink.RemoveMapper(queryAndProjection.GetCollation());
        return queryAndProjection;
    }

    private void ShowCommand()
    {
        try
        {
            var settings = this.BuildViewProperties();
            // Produces script text in PipelineFormat.Default from the same properties Pause would
            // use to create the view.
            var query = new ViewScriptBuilder().BuildScript(settings, PipelineFormat.Default);
            this.showCommandAction.WriteText(query);
        }
        catch (Exception e)
        {
            this.errorDialog.LogError(e);
        }
    }

    public ObservableState ExportCommand
    {
        get
        {
            return this.exportCommand;
        }
    }

    public ColorBrush StageText
    {
        get
        {
            return this.stageText;
        }
    }

    public ChoiceProperty CurrentQuery
    {
        get
        {
            return this.currentQuery;
        }
        private set
        {
            this.currentQuery = value;
        }
    }

    public ColorBrush ResultStageText
    {
        get
        {
            return this.resultStageText;
        }
    }

    public IMapperFeed ResultSink
    {
        get
        {
            return this.resultSink;
        }
    }

    /// <summary>
    /// Both change handlers ignore the new value and recompute state from the current fields.
    /// </summary>
    private void OnStageTextChanged(string value)
    {
        this.UpdateState();
    }

    private void OnQueryChanged(string value)
    {
        this.UpdateState();
    }
}
