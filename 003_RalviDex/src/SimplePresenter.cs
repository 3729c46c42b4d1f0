/// <summary>
/// On each model change, passes the model's paths to the view's name import.
/// </summary>
class SimplePresenter : BasePresenter<IEntityPathProvider, INameImporter>, IPageScreen
{
    public SimplePresenter(IEntityPathProvider model, INameImporter view)
        : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        this.Second.ImportNames(this.First.GetPaths());
    }
}
