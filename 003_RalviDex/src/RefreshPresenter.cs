/// <summary>
/// Keeps a button in step with the model: on each changed notification it sets the button text to
/// the model's caption and refreshes the button. OnViewReset runs the base reset and then
/// unsubscribes.
/// </summary>
public class RefreshPresenter : BasePresenter<IItemEvents, IButtonSetter>, IPairSource<IItemEvents, IButtonSetter>, IRefreshPresenter
{
    public RefreshPresenter(IItemEvents model, IButtonSetter view) : base(model, view)
    {
        model.AddChangedHandler(OnUpdateCompleted);
    }

    protected override void OnModelChanged()
    {
    }

    protected override void OnViewReset()
    {
        base.OnViewReset();
        get_First().RemoveChangedHandler(OnUpdateCompleted);
    }

    private void OnUpdateCompleted()
    {
        get_Second().SetButtonText(get_First().GetCaption());
        get_Second().Refresh();
    }
}
