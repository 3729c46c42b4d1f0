/// <summary>
/// Window presenter for the database tool. It adds field, flag and number bindings on top of the
/// run relay inherited from the base.
/// </summary>
internal class DatabaseWindowPresenter : DelegatedWindowPresenter<IReportNode, ISymbolView>, IBindablePresenter<IReportNode, ISymbolView>, ICloseablePresenter<IReportNode, ISymbolView>, IPairedSource<IReportNode, ISymbolView>, IDatabasePresenter
{
    public DatabaseWindowPresenter(IReportNode model, ISymbolView view, IBinder2 windowManagerPresenter) : base(model, view, windowManagerPresenter)
    {
        // The main box receives its item list once, at construction time. The other boxes are
        // filled later in OnApplying, so their lists come from the model as it stands when the
        // window opens.
        BindingExtensions2.BindTextEditor(Subject().SourceDatabase(), Provider().SourceDatabaseBinding());
        Provider().SourceDatabaseBinding().imethod_13(Subject().SourceDatabases());
        BindingExtensions2.BindTextEditor(Subject().SourceCollection(), Provider().SourceCollectionBinding());
        BindingExtensions2.BindTextEditor(Subject().TargetDatabase(), Provider().TargetDatabaseBinding());
        BindingExtensions2.BindTextEditor(Subject().TargetCollection(), Provider().TargetCollectionBinding());
        BindingExtensions2.BindBoolEditor(Subject().IncludeIndexes(), Provider().IncludeIndexesBinding());
        BindingExtensions2.BindBoolEditor(Subject().DropExisting(), Provider().DropExistingBinding());
        BindingExtensions2.BindBoolEditor(Subject().CopyUsers(), Provider().CopyUsersBinding());
        BindingExtensions2.BindBoolEditor(Subject().CopyRoles(), Provider().CopyRolesBinding());
        BindingExtensions2.BindBoolEditor(Subject().UseQuery(), Provider().UseQueryBinding());
        BindingExtensions2.BindBoolEditor(Subject().UseProjection(), Provider().UseProjectionBinding());
        BindingExtensions2.BindBoolEditor(Subject().UseSort(), Provider().UseSortBinding());
        BindingExtensions2.BindBoolEditor(Subject().UseLimit(), Provider().UseLimitBinding());
        BindingExtensions2.BindTextEditor(Subject().FilterText(), Provider().FilterTextBinding());
        BindingExtensions2.BindBoolEditor(Subject().UseBatch(), Provider().UseBatchBinding());
        BindingExtensions2.BindTextEditor(Subject().Mode(), Provider().ModeBinding());
        BindingExtensions2.BindIntegerEditor(Subject().BatchSize(), Provider().BatchSizeBinding());
        BindingExtensions2.BindIntegerEditor(Subject().Timeout(), Provider().TimeoutBinding());
        BindingExtensions2.BindBoolEditor(Subject().ContinueOnError(), Provider().ContinueOnErrorBinding());
        BindingExtensions2.BindBoolEditor(Subject().Verbose(), Provider().VerboseBinding());
    }
    /// <summary>
    /// The base class runs this from OnCompleted, before the window manager binds the pair and the
    /// window opens. The four boxes therefore show the lists current at that moment. The base call
    /// comes first so any shared setup is done before the lists are filled.
    /// </summary>
    protected override void OnApplying()
    {
        base.OnApplying();
        Provider().SourceCollectionBinding().imethod_13(Subject().SourceCollections());
        Provider().TargetDatabaseBinding().imethod_13(Subject().TargetDatabases());
        Provider().TargetCollectionBinding().imethod_13(Subject().TargetCollections());
        Provider().ModeBinding().imethod_13(Subject().Modes());
    }
}
