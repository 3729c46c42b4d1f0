/// <summary>
/// Forwards added and toggled items to the command view and binds its Send and Close buttons.
/// </summary>
internal class NotifyBinder : WindowPresenterBase<ISendCommandModel, ISendCommandView>, ICloseablePresenter<ISendCommandModel, ISendCommandView>, IPairedSource<ISendCommandModel, ISendCommandView>, IColumnEditorPresenter
{
    public NotifyBinder(ISendCommandModel subject, ISendCommandView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject.AddItemAdded((ItemAddedHandler)OnItemAdded);
        Subject.AddItemToggled((ItemToggledHandler)OnItemToggled);
        BindingExtensions.BindTo(Subject.SendCommand, Provider.SendButton);
        BindingExtensions.BindTo(Subject.CloseCommand, Provider.CloseButton);
    }

    private void OnItemToggled(string name, bool state)
    {
        Provider.ToggleItem(name, state);
    }

    private void OnItemAdded(string first, string second, string third)
    {
        Provider.AddItem(first, second, third);
    }

    protected override void OnApplying()
    {
        // The command list is loaded once, when the window is applied; later additions come
        // through OnItemAdded.
        Provider.LoadCommands(Subject.Commands);
    }

    protected override void OnReverting()
    {
        Subject.RemoveItemAdded((ItemAddedHandler)OnItemAdded);
        Subject.RemoveItemToggled((ItemToggledHandler)OnItemToggled);
    }
}
