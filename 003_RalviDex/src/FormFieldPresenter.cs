/// <summary>
/// Binds an IQueryEditor2 model to an IResultSource view: three text or view bindings and one
/// property copy are made once in the constructor, while the Flags selection binding is redone each
/// time OnModelChanged runs.
/// </summary>
internal class FormFieldPresenter : BasePresenter<IQueryEditor2, IResultSource>, IPairSource<IQueryEditor2, IResultSource>, IExportService
{
    public FormFieldPresenter(IQueryEditor2 model, IResultSource view) : base(model, view)
    {
        ModelBinder.BindText(base.First.imethod_12(), base.Second.Key);
        ModelBinder.BindText(base.First.imethod_14(), base.Second.Kind);
        ControlBinder.BindView(base.First.imethod_11(), base.Second.Source);
        PropertyBinder.CopyProperties(base.First.imethod_15(), base.Second.Label);
    }
    protected override void OnModelChanged()
    {
        ModelBinder.BindSelection(base.First.imethod_13(), base.Second.Flags);
    }
}
