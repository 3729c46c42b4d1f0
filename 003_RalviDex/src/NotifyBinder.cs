/// <summary>
/// Forwards two model events to the view: an added token sets a step state from its three strings,
/// and a removed token appends a log entry with its name and flag. Two model values are bound to
/// the start and close commands, Language is shown as the shard name on apply, and OnReverting
/// detaches both handlers.
/// </summary>
internal class NotifyBinder : WindowPresenterBase<ISyntaxRules, IFileActions>, ICloseablePresenter<ISyntaxRules, IFileActions>, IPairedSource<ISyntaxRules, IFileActions>, IColumnEditorPresenter
{
    public NotifyBinder(ISyntaxRules subject, IFileActions provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().TokenAdded += OnItemAdded;
        Subject().TokenRemoved += OnItemToggled;
        BindingExtensions.BindTo(Subject().Patterns, Provider().GetStartCommand());
        BindingExtensions.BindTo(Subject().Tokens, Provider().GetCloseCommand());
    }

    private void OnItemToggled(string name, bool state)
    {
        Provider().AppendLog(name, state);
    }

    private void OnItemAdded(string first, string second, string third)
    {
        Provider().SetStepState(first, second, third);
    }

    protected override void OnApplying()
    {
        Provider().SetShardName(Subject().Language);
    }

    protected override void OnReverting()
    {
        Subject().TokenAdded -= OnItemAdded;
        Subject().TokenRemoved -= OnItemToggled;
    }
}
