/// <summary>
/// Binds ten model flag fields to view edits and checks, and the mode and state to buttons, once in
/// the constructor. Text, integer and flag fields go through ModelBinder, while mode and state go
/// through ControlBinder. On each model change only the flag names and the read-only and hidden
/// states are refreshed.
/// </summary>
class GeometryPresenter : BasePresenter<IEntityFlags, IActivatableForm>, IGeometryScreen
{
    public GeometryPresenter(IEntityFlags model, IActivatableForm view)
        : base(model, view)
    {
        ModelBinder.BindText(this.First.GetFlagSet(), this.Second.GetFlagSetEdit());
        ModelBinder.BindInteger(this.First.GetFlagMap(), this.Second.GetFlagMapEdit());
        ModelBinder.BindFlag(this.First.GetFlagList(), this.Second.GetFlagListCheck());
        ModelBinder.BindText(this.First.GetFlagTable(), this.Second.GetFlagTableEdit());
        ModelBinder.BindInteger(this.First.GetFlagMatrix(), this.Second.GetFlagMatrixEdit());
        ModelBinder.BindText(this.First.GetFlagRows(), this.Second.GetFlagRowsEdit());
        ModelBinder.BindText(this.First.GetFlagColumns(), this.Second.GetFlagColumnsEdit());
        ModelBinder.BindFlag(this.First.GetFlagValues(), this.Second.GetFlagValuesCheck());
        ModelBinder.BindText(this.First.GetFlagKeys(), this.Second.GetFlagKeysEdit());
        ModelBinder.BindText(this.First.GetFlagTitle(), this.Second.GetFlagTitleEdit());
        ControlBinder.BindView(this.First.GetFlagMode(), this.Second.GetFlagModeButton());
        ControlBinder.BindView(this.First.GetFlagState(), this.Second.GetFlagStateButton());
    }

    /// <summary>
    /// These three values are copied, not bound, so they change in the view only when the model
    /// changes.
    /// </summary>
    protected override void OnModelChanged()
    {
        this.Second.SetFlagNames(this.First.GetFlagNames());
        this.Second.SetReadOnlyState(this.First.GetIsReadOnly());
        this.Second.SetHiddenState(this.First.GetIsHidden());
    }
}
