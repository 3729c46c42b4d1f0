/// <summary>
/// On each model change, writes the model's query text into the view.
/// </summary>
class ValuePresenter : BasePresenter<IQueryBuilder, ITextSetter>, IQueryExecutor
{
    public ValuePresenter(IQueryBuilder model, ITextSetter view) :
        base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        this.Second.SetValue(this.First.GetQueryText());
    }
}
