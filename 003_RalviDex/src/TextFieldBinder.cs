/// <summary>
/// Forwards model messages and status text to the main window; nothing is copied back.
/// </summary>
internal class TextFieldBinder : WindowPresenterBase<IMainModel, IMainView>, ICloseablePresenter<IMainModel, IMainView>, IPairedSource<IMainModel, IMainView>, IServerWindowPresenter
{
    public TextFieldBinder(IMainModel subject, IMainView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject.AddMessagePosted((StringArgHandler)OnMessagePosted);
        Subject.AddStatusChanged((StringHandler)OnStatusChanged);
    }

    private void OnStatusChanged()
    {
        Provider.ShowStatus(Subject.StatusText);
    }

    private void OnMessagePosted(string message)
    {
        Provider.ShowMessage(message);
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
        // The removal casts to the same delegate types used in the constructor so the matching
        // handlers are found.
        Subject.RemoveMessagePosted((StringArgHandler)OnMessagePosted);
        Subject.RemoveStatusChanged((StringHandler)OnStatusChanged);
    }
}
