/// <summary>
/// Presents a database copy window. The base constructor has already wired the run events and the
/// start, stop and log buttons before this constructor runs. This constructor then hands each model
/// setting to BindingExtensions2 together with its view control: the source and target database and
/// collection, the filter text, the mode, the batch size, the timeout and eleven flags. The combo
/// box lists are filled at two different points. How handlers are removed on revert is inherited
/// unchanged from the base class.
/// </summary>
internal class DatabaseWindowPresenter : DelegatedWindowPresenter<IReportNode, ISymbolView>, IBindablePresenter<IReportNode, ISymbolView>, ICloseablePresenter<IReportNode, ISymbolView>, IPairedSource<IReportNode, ISymbolView>, IDatabasePresenter
{
    public DatabaseWindowPresenter(IReportNode model, ISymbolView view, IBinder2 windowManagerPresenter) : base(model, view, windowManagerPresenter)
    {
        BindingExtensions2.BindTextEditor(Subject().SourceDatabase(), Provider().MainBox());
        // Only the source database list is loaded here, once per presenter; the other four lists
        // are reloaded every time OnApplying runs.
        Provider().MainBox().SetItems(Subject().SourceDatabases());
        BindingExtensions2.BindTextEditor(Subject().SourceCollection(), Provider().FirstBox());
        BindingExtensions2.BindTextEditor(Subject().TargetDatabase(), Provider().SecondBox());
        BindingExtensions2.BindTextEditor(Subject().TargetCollection(), Provider().ThirdBox());
        BindingExtensions2.BindBoolEditor(Subject().IncludeIndexes(), Provider().FlagCheck1());
        BindingExtensions2.BindBoolEditor(Subject().DropExisting(), Provider().FlagCheck2());
        BindingExtensions2.BindBoolEditor(Subject().CopyUsers(), Provider().FlagCheck3());
        BindingExtensions2.BindBoolEditor(Subject().CopyRoles(), Provider().FlagCheck4());
        BindingExtensions2.BindBoolEditor(Subject().UseQuery(), Provider().FlagCheck5());
        BindingExtensions2.BindBoolEditor(Subject().UseProjection(), Provider().FlagCheck6());
        BindingExtensions2.BindBoolEditor(Subject().UseSort(), Provider().FlagCheck7());
        BindingExtensions2.BindBoolEditor(Subject().UseLimit(), Provider().FlagCheck8());
        BindingExtensions2.BindTextEditor(Subject().FilterText(), Provider().ExtraTextBox());
        BindingExtensions2.BindBoolEditor(Subject().UseBatch(), Provider().FlagCheck9());
        BindingExtensions2.BindTextEditor(Subject().Mode(), Provider().FourthBox());
        BindingExtensions2.BindIntegerEditor(Subject().BatchSize(), Provider().FirstNumberBox());
        BindingExtensions2.BindIntegerEditor(Subject().Timeout(), Provider().SecondNumberBox());
        BindingExtensions2.BindBoolEditor(Subject().ContinueOnError(), Provider().FlagCheck10());
        BindingExtensions2.BindBoolEditor(Subject().Verbose(), Provider().FlagCheck11());
    }
    protected override void OnApplying()
    {
        base.OnApplying();
        // base.OnApplying is empty in DelegatedWindowPresenter. The items of FirstBox through
        // FourthBox are then replaced, in that order, with the model's lists as they stand at the
        // moment of applying.
        Provider().FirstBox().SetItems(Subject().SourceCollections());
        Provider().SecondBox().SetItems(Subject().TargetDatabases());
        Provider().ThirdBox().SetItems(Subject().TargetCollections());
        Provider().FourthBox().SetItems(Subject().Modes());
    }
}
