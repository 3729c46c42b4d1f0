/// <summary>
/// Adds panel-state handling to BasePresenter. The constructor hooks SaveToModel to the model's
/// Closed event and binds the settings and detail choices to view bindings. OnModelChanged copies
/// the confirm-exit, start-page and all-users values into the view, and SaveToModel writes them
/// back. OnViewReset, which the base calls when the model finishes, unhooks SaveToModel, so a later
/// Closed event no longer writes into the model.
/// </summary>
public abstract class ExtendedPresenter<T, U> : BasePresenter<T, U>, ILoadablePresenter<T, U>
    where T : class, IDetailPanel
    where U : class, IBindableNode
{
    protected ExtendedPresenter(T model, U view)
        : base(model, view)
    {
        this.First.Closed += this.SaveToModel;

        // view and this.Second are the same object here, because the base constructor has already
        // stored view as Second.
        ModelBinder.BindSelection(this.First.Settings, view.GetExtraChoiceBinding());
        ModelBinder.BindFlag(this.First.Detail, view.GetShowPasswordsBinding());
        ModelBinder.BindSelection(this.First.DefaultSettings, this.Second.GetSkinBinding());
        ModelBinder.BindSelection(this.First.CurrentSettings, this.Second.GetFontSizeBinding());
    }

    protected override void OnModelChanged()
    {
        this.Second.GetConfirmExitBinding().Value = this.First.PanelState.GetConfirmExit();
        this.Second.GetShowStartPageBinding().Value = this.First.PanelState.GetShowStartPage();
        this.Second.SetAllUsersSelected(this.First.IsExpanded);
    }

    protected override void OnViewReset()
    {
        base.OnViewReset();

        this.First.Closed -= this.SaveToModel;
    }

    protected virtual void SaveToModel()
    {
        this.First.PanelState.SetConfirmExit(this.Second.GetConfirmExitBinding().Value);
        this.First.PanelState.SetShowStartPage(this.Second.GetShowStartPageBinding().Value);
        this.First.IsExpanded = this.Second.IsAllUsersSelected();
    }
}
