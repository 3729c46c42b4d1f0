/// <summary>
/// Binds the model's text, integer, double and bool values to the view's host, port, priority and
/// arbiter editors. Each update refills the host choices from Triggers and sets the edit mode from
/// whether the model IsRunning.
/// </summary>
internal class OptionBinder : PresenterBase<IMessageRoute, IPipelineStages>, IProvider<IMessageRoute, IPipelineStages>, IMemberPresenter
{
    public OptionBinder(IMessageRoute subject, IPipelineStages provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject().Payload(), Provider().GetHostBinding());
        BindingExtensions2.BindIntegerEditor(Subject().Envelope(), Provider().GetPortBinding());
        BindingExtensions2.BindDoubleEditor(Subject().Packet(), Provider().GetPriorityBinding());
        BindingExtensions2.BindBoolEditor(Subject().Chunk(), Provider().GetArbiterBinding());
    }

    protected override void UpdateView()
    {
        Provider().PopulateHostItems(Subject().Triggers());
        Provider().ApplyEditMode(Subject().IsRunning());
    }
}
