/// <summary>
/// Binds two model link sets to the header and body views, and two name fields to the context menu
/// and toolbar, in the constructor. It adds no handlers, so CreateBindings and RebindViews have
/// nothing to do.
/// </summary>
class SettingsPresenter : WindowPresenterBase2<IRelationEvents, IViewLayout>, IEditorPresenter
{
    public SettingsPresenter(IRelationEvents model, IViewLayout view, IBindingSource bindingSource)
        : base(model, view, bindingSource)
    {
        ControlBinder.BindView(this.First.GetLinkSet(), this.Second.GetHeaderView());
        ControlBinder.BindView(this.First.GetLinkSetAlt(), this.Second.GetBodyView());
        ModelBinder.BindText(this.First.GetLinkNames(), this.Second.GetContextMenu());
        ModelBinder.BindText(this.First.GetLinkNamesAlt(), this.Second.GetToolbar());
    }

    protected override void CreateBindings()
    {
    }

    protected override void RebindViews()
    {
    }
}
