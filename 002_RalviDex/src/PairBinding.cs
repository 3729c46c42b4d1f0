/*
 * Links a host's schema and status to a tab's text and check bindings on construction. PushToView
 * copies the host's name into the tab title.
 */
#region Using Directives


#endregion

internal sealed class PairBinding: BindingBase<IEditorHost, IEditorTab>, IViewBinding, IHandlePair<IEditorHost, IEditorTab>
{
    public PairBinding(IEditorHost host, IEditorTab tab)
        : base(host, tab)
    {
        BindingExtensions3.BindEditor(GetFirst().GetSchema(), GetSecond().TextBinding());
        BindingExtensions3.BindEditor(GetFirst().GetStatus(), GetSecond().CheckBinding());
    }


    protected override void PushToView()
    {
        GetSecond().SetTitle(GetFirst().GetName());
    }
}
