/// <summary>
/// Forwards two model events to a saver view: a removed line passes its text to Load, and a changed
/// line ignores its text and saves the model's Theme. OnApplying is empty, and OnReverting detaches
/// both handlers.
/// </summary>
internal class TextFieldBinder : WindowPresenterBase<IThemedSurface, IDocumentSaver>, ICloseablePresenter<IThemedSurface, IDocumentSaver>, IPairedSource<IThemedSurface, IDocumentSaver>, IServerWindowPresenter
{
    public TextFieldBinder(IThemedSurface subject, IDocumentSaver provider, IBinder2 binder) : base(subject, provider, binder)
    {
        Subject().LineRemoved += OnMessagePosted;
        Subject().LineChanged += OnStatusChanged;
    }

    private void OnStatusChanged(string text)
    {
        Provider().Save(Subject().Theme);
    }

    private void OnMessagePosted(string message)
    {
        Provider().Load(message);
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
        Subject().LineRemoved -= OnMessagePosted;
        Subject().LineChanged -= OnStatusChanged;
    }
}
