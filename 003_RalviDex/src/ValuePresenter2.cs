/// <summary>
/// Adds no bindings at construction; each OnModelChanged passes the model's imethod_11 result to
/// the view's FindItems.
/// </summary>
internal class ValuePresenter2 : BasePresenter<IExecutionModel, ISearchable>, IPairSource<IExecutionModel, ISearchable>, IColumnListPresenter
{
    public ValuePresenter2(IExecutionModel model, ISearchable view) : base(model, view)
    {
    }
    protected override void OnModelChanged()
    {
        base.Second.FindItems(base.First.imethod_11());
    }
}
