/// <summary>
/// On each model change, binds the parent and owner nodes to the header label and icon, then copies
/// the display text, description, maximum length and priority into the header.
/// </summary>
public class ValueBindingPresenter : BasePresenter<IEditorProperties, IHeaderSetter>, IPairSource<IEditorProperties, IHeaderSetter>, IValueBindingPresenter
{
    public ValueBindingPresenter(IEditorProperties model, IHeaderSetter view) : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        ControlBinder.BindView(First.GetParentNode(), Second.GetHeaderLabel());
        ControlBinder.BindView(First.GetOwnerNode(), Second.GetHeaderIcon());
        Second.SetHeaderText(First.GetDisplayText());
        Second.SetHeaderTooltip(First.GetDescription());
        Second.SetHeaderSize(First.GetMaxLength(), First.GetPriority());
    }
}
