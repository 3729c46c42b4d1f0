/// <summary>
/// On each model change, copies the model's id names into the flag view; everything else comes from
/// BasePresenter.
/// </summary>
class FlagPresenter : BasePresenter<IEntityIdProvider, IFlagView>, IFlagScreen
{
    public FlagPresenter(IEntityIdProvider model, IFlagView view) :
        base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        this.Second.SetIdNames(this.First.GetIdNames());
    }
}
