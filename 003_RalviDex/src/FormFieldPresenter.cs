internal class FormFieldPresenter : BasePresenter<IQueryEditor2, IResultSource>, IPairSource<IQueryEditor2, IResultSource>, IExportService
{
    public FormFieldPresenter(IQueryEditor2 model, IResultSource view) : base(model, view)
    {
        ModelBinder.BindText(base.get_First().imethod_12(), base.get_Second().get_Key());
        ModelBinder.BindText(base.get_First().imethod_14(), base.get_Second().get_Kind());
        ControlBinder.BindView(base.get_First().imethod_11(), base.get_Second().get_Source());
        PropertyBinder.CopyProperties(base.get_First().imethod_15(), base.get_Second().get_Label());
    }
    /// <summary>
    /// The other bindings are set once in the constructor, but this selection binding is made again
    /// on every model change.
    /// </summary>
    protected override void OnModelChanged()
    {
        ModelBinder.BindSelection(base.get_First().imethod_13(), base.get_Second().get_Flags());
    }
}
