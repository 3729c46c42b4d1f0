/// <summary>
/// Presents a server window. The constructor binds three text fields, five flags and a number
/// between the model and the view, and subscribes to the view's title and status events. OnApplying
/// pushes the model's title and status text to the view and reloads two item lists. Title or status
/// edits in the view flow back to the model through the two handlers, which OnReverting
/// unsubscribes.
/// </summary>
internal class ServerWindowPresenter : DelegatedWindowPresenter<IServerModel, IServerView>, IBindablePresenter<IServerModel, IServerView>, ICloseablePresenter<IServerModel, IServerView>, IPairedSource<IServerModel, IServerView>, IServerPresenter
{
    public ServerWindowPresenter(IServerModel model, IServerView view, IBinder2 windowManagerPresenter) : base(model, view, windowManagerPresenter)
    {
        BindingExtensions2.BindTextEditor(Subject().MainField(), Provider().MainBox());
        // Only MainBox gets its items at construction; SecondBox and ThirdBox are refilled on
        // every OnApplying.
        Provider().MainBox().SetItems(Subject().MainFieldItems());
        BindingExtensions2.BindTextEditor(Subject().SecondField(), Provider().SecondBox());
        BindingExtensions2.BindBoolEditor(Subject().Flag3(), Provider().FlagCheck3());
        BindingExtensions2.BindBoolEditor(Subject().Flag2(), Provider().FlagCheck2());
        BindingExtensions2.BindBoolEditor(Subject().Flag1(), Provider().FlagCheck1());
        BindingExtensions2.BindBoolEditor(Subject().Flag4(), Provider().FlagCheck4());
        BindingExtensions2.BindTextEditor(Subject().ThirdField(), Provider().ThirdBox());
        BindingExtensions2.BindBoolEditor(Subject().Flag5(), Provider().FlagCheck5());
        BindingExtensions2.BindIntegerEditor(Subject().Number(), Provider().NumberBox());
        // These are view events, the opposite direction to the base class's model subscriptions,
        // so on revert they are removed from Provider() rather than from Subject().
        Provider().AddTitleChanged(this.OnTitleChanged);
        Provider().AddStatusChanged(this.OnStatusChanged);
    }
    protected override void OnApplying()
    {
        base.OnApplying();
        Provider().ShowTitleText(Subject().TitleText());
        Provider().ShowStatusText(Subject().StatusText());
        Provider().SecondBox().SetItems(Subject().SecondFieldItems());
        Provider().ThirdBox().SetItems(Subject().ThirdFieldItems());
    }
    protected override void OnReverting()
    {
        base.OnReverting();
        Provider().RemoveTitleChanged(this.OnTitleChanged);
        Provider().RemoveStatusChanged(this.OnStatusChanged);
    }
    private void OnStatusChanged(string text)
    {
        Subject().SetStatusText(text);
    }
    private void OnTitleChanged(string text)
    {
        Subject().SetTitleText(text);
    }
}
