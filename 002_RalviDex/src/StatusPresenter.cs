/// <summary>
/// On each update event from the first object, its current tag is added to the second, which is
/// then opened. The listener is added in the constructor and removed in OnBeforeResync after the
/// base step, and PushToView does nothing.
/// </summary>
internal sealed class StatusPresenter2 :
    BindingBase<IPageCommandsBase, IBrowserView>,
    IStatusView,
    IHandlePair<IPageCommandsBase, IBrowserView>
{
    public StatusPresenter2(IPageCommandsBase control, IBrowserView model) :
        base(control, model)
    {
        control.AddUpdateListener(new BeginHandler(___onUpdate));
    }


    protected override void PushToView()
    {
    }


    protected override void OnBeforeResync()
    {
        base.OnBeforeResync();
        GetFirst().RemoveUpdateListener(new BeginHandler(___onUpdate));
    }


    private void ___onUpdate()
    {
        GetSecond().AddTag(GetFirst().CurrentTag());
        GetSecond().Open();
    }
}
