/// <summary>
/// Binds the import options once; each refresh restages the triggers and passes in the running
/// state.
/// </summary>
internal class OptionBinder : PresenterBase<IMessageRoute, IPipelineStages>, IProvider<IMessageRoute, IPipelineStages>, IMemberPresenter
{
    public OptionBinder(IMessageRoute subject, IPipelineStages provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject.Payload, Provider.Lane);
        BindingExtensions2.BindIntegerEditor(Subject.Envelope, Provider.Track);
        BindingExtensions2.BindDoubleEditor(Subject.Packet, Provider.Gate);
        BindingExtensions2.BindBoolEditor(Subject.Chunk, Provider.Channel);
    }

    protected override void UpdateView()
    {
        Provider.Stage(Subject.Triggers);
        Provider.Verify(Subject.IsRunning);
    }
}
