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
        BindingExtensions2.BindTextEditor(Subject().MainField(), Provider().MainBox());
        Provider().MainBox().SetItems(Subject().MainFieldItems());
        BindingExtensions2.BindTextEditor(Subject().FirstField(), Provider().FirstBox());
        BindingExtensions2.BindTextEditor(Subject().SecondField(), Provider().SecondBox());
        BindingExtensions2.BindTextEditor(Subject().ThirdField(), Provider().ThirdBox());
        BindingExtensions2.BindBoolEditor(Subject().Flag1(), Provider().FlagCheck1());
        BindingExtensions2.BindBoolEditor(Subject().Flag2(), Provider().FlagCheck2());
        BindingExtensions2.BindBoolEditor(Subject().Flag3(), Provider().FlagCheck3());
        BindingExtensions2.BindBoolEditor(Subject().Flag4(), Provider().FlagCheck4());
        BindingExtensions2.BindBoolEditor(Subject().Flag5(), Provider().FlagCheck5());
        BindingExtensions2.BindBoolEditor(Subject().Flag6(), Provider().FlagCheck6());
        BindingExtensions2.BindBoolEditor(Subject().Flag7(), Provider().FlagCheck7());
        BindingExtensions2.BindBoolEditor(Subject().Flag8(), Provider().FlagCheck8());
        BindingExtensions2.BindTextEditor(Subject().ExtraText(), Provider().ExtraTextBox());
        BindingExtensions2.BindBoolEditor(Subject().Flag9(), Provider().FlagCheck9());
        BindingExtensions2.BindTextEditor(Subject().FourthField(), Provider().FourthBox());
        BindingExtensions2.BindIntegerEditor(Subject().FirstNumber(), Provider().FirstNumberBox());
        BindingExtensions2.BindIntegerEditor(Subject().SecondNumber(), Provider().SecondNumberBox());
        BindingExtensions2.BindBoolEditor(Subject().Flag10(), Provider().FlagCheck10());
        BindingExtensions2.BindBoolEditor(Subject().Flag11(), Provider().FlagCheck11());
    }
    /// <summary>
    /// The base class runs this from OnCompleted, before the window manager binds the pair and the
    /// window opens. The four boxes therefore show the lists current at that moment. The base call
    /// comes first so any shared setup is done before the lists are filled.
    /// </summary>
    protected override void OnApplying()
    {
        base.OnApplying();
        Provider().FirstBox().SetItems(Subject().FirstFieldItems());
        Provider().SecondBox().SetItems(Subject().SecondFieldItems());
        Provider().ThirdBox().SetItems(Subject().ThirdFieldItems());
        Provider().FourthBox().SetItems(Subject().FourthFieldItems());
    }
}
