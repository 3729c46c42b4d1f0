public class ValueBindingPresenter : BasePresenter<IEditorProperties, IHeaderSetter>, IPairSource<IEditorProperties, IHeaderSetter>, IValueBindingPresenter
{
    public ValueBindingPresenter(IEditorProperties model, IHeaderSetter view) : base(model, view)
    {
    }

    /// <summary>
    /// Runs on every model change, so the bindings, text, tooltip and size are all taken again from
    /// the current model.
    /// </summary>
    protected override void OnModelChanged()
    {
        ControlBinder.BindView(get_First().GetParentNode(), get_Second().GetHeaderLabel());
        ControlBinder.BindView(get_First().GetOwnerNode(), get_Second().GetHeaderIcon());
        get_Second().SetHeaderText(get_First().GetDisplayText());
        get_Second().SetHeaderTooltip(get_First().GetDescription());
        get_Second().SetHeaderSize(get_First().GetMaxLength(), get_First().GetPriority());
    }
}
