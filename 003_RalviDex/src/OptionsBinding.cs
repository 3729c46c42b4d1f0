/// <summary>
/// On each model change, copies text from the ITextProvider into the ITextNode and eight related
/// nodes: the caption goes to both the node and its left node, and header, footer, label, hint,
/// placeholder, prefix and suffix each fill one further node.
/// </summary>
public class OptionsBinding : BasePresenter<ITextProvider, ITextNode>, IPairSource<ITextProvider, ITextNode>, IBindable
{
    public OptionsBinding(ITextProvider model, ITextNode view)
        : base(model, view)
    {
    }

    protected override void OnModelChanged()
    {
        base.Second.SetText(base.First.GetCaption());
        base.Second.GetLeftNode().SetText(base.First.GetCaption());
        base.Second.GetRightNode().SetText(base.First.GetHeader());
        base.Second.GetTopNode().SetText(base.First.GetFooter());
        base.Second.GetBottomNode().SetText(base.First.GetLabel());
        base.Second.GetFirstChild().SetText(base.First.GetHint());
        base.Second.GetLastChild().SetText(base.First.GetPlaceholder());
        base.Second.GetNextSibling().SetText(base.First.GetPrefix());
        base.Second.GetPreviousSibling().SetText(base.First.GetSuffix());
    }
}
