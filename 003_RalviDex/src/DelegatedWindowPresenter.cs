/// <summary>
/// Base for presenters of run-style windows. The constructor subscribes to four model events and
/// binds the model's start, stop and log commands to the view's buttons. Each event handler
/// forwards straight to a single view call. Subclasses add their own bindings after this
/// constructor has run.
/// </summary>
internal class DelegatedWindowPresenter<T, U> : WindowPresenterBase<T, U>, IBindablePresenter<T, U>, ICloseablePresenter<T, U>, IPairedSource<T, U>
    where T : class, IExtendedStyledControl
    where U : class, ITimedOperation
{
    public DelegatedWindowPresenter(T model, U view, IBinder2 windowManagerPresenter) : base(model, view, windowManagerPresenter)
    {
        Subject().AddRunStarted(this.OnRunStarted);
        Subject().AddRunFinished(this.OnRunFinished);
        Subject().AddOutputReceived(this.OnOutputReceived);
        Subject().AddMessageReceived(this.OnMessageReceived);
        BindingExtensions.BindTo(Subject().GetStartButton(), Provider().StartButton());
        BindingExtensions.BindTo(Subject().GetStopButton(), Provider().StopButton());
        BindingExtensions.BindTo(Subject().GetLogButton(), Provider().LogButton());
    }
    protected override void OnApplying()
    {
    }
    /// <summary>
    /// Unsubscribes the same four handlers that the constructor added, but leaves the button
    /// bindings in place. Subclasses that override this method call it first.
    /// </summary>
    protected override void OnReverting()
    {
        Subject().RemoveRunStarted(this.OnRunStarted);
        Subject().RemoveRunFinished(this.OnRunFinished);
        Subject().RemoveOutputReceived(this.OnOutputReceived);
        Subject().RemoveMessageReceived(this.OnMessageReceived);
    }
    private void OnMessageReceived(string message)
    {
        Provider().AppendMessage(message);
    }
    private void OnOutputReceived(string output)
    {
        Provider().AppendOutput(output);
    }
    private void OnRunStarted()
    {
        Provider().BeginRun();
    }
    private void OnRunFinished()
    {
        // The duration is shown before EndRun, using the value the model reports when its finish
        // event fires.
        Provider().ShowRunDuration(Subject().GetRunDuration());
        Provider().EndRun();
    }
}
