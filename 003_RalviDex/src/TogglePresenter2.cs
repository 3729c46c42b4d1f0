/// <summary>
/// On each model change, sets the link text from the note text and binds the attachments document
/// to the link target.
/// </summary>
public class TogglePresenter2 : BasePresenter<IAnnotated, ILinkSetter>, IPairSource<IAnnotated, ILinkSetter>, ITextSettingAlt
{
    public TogglePresenter2(IAnnotated model, ILinkSetter view)
        : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        Second.SetLinkText(First.GetNoteText());
        ControlBinder.BindView(First.GetAttachments(), Second.GetLinkTarget());
    }
}
