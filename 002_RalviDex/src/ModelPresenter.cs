/// <summary>
/// Relays toolbar view events to a lifecycle handler and clears the view when the lifecycle
/// signals. The constructor connects five view events to one forwarding method each, and connects
/// focus to DetachView. DetachView unsubscribes every handler, itself included, and reports the
/// view as opened. After the first focus event, no further view events reach the lifecycle.
/// </summary>
internal sealed class ModelPresenter : IMenuHost
{
    private readonly IToolbarView view;
    private readonly ILifecycleHandler lifecycle;

    public ModelPresenter(IToolbarView view, ILifecycleHandler lifecycle)
    {
        if (view == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399658162));
        }

        if (lifecycle == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399658159));
        }

        this.view = view;
        this.lifecycle = lifecycle;
        this.view.AddErrorHandler(NotifyFailed);
        this.view.AddHoverHandler(NotifyStopped);
        this.view.AddKeyHandler(NotifyStatusChanged);
        this.view.AddClickHandler(NotifyClosed);
        this.view.AddDoubleClickHandler(NotifyStarted);
        this.view.AddFocusHandler(DetachView);
        this.lifecycle.AddLifecycleListener(ClearView);
    }

    private void ClearView()
    {
        view.Clear();
    }

    private void DetachView()
    {
        // Dropping the lifecycle listener first means ClearView no longer touches the view once it
        // is detached.
        lifecycle.RemoveLifecycleListener(ClearView);
        lifecycle.OnOpened();
        view.RemoveErrorHandler(NotifyFailed);
        view.RemoveHoverHandler(NotifyStopped);
        view.RemoveKeyHandler(NotifyStatusChanged);
        view.RemoveClickHandler(NotifyClosed);
        view.RemoveDoubleClickHandler(NotifyStarted);
        view.RemoveFocusHandler(DetachView);
    }

    private void NotifyStarted()
    {
        lifecycle.OnStarted();
    }

    private void NotifyClosed()
    {
        // The view's enabled state at the moment of the click is passed on as the closed flag.
        lifecycle.SetClosed(view.IsEnabled());
    }

    private void NotifyStatusChanged(string status, bool flag)
    {
        lifecycle.OnStatusChanged(status, flag);
    }

    private void NotifyStopped()
    {
        lifecycle.OnStopped();
    }

    private void NotifyFailed(System.Exception exception)
    {
        lifecycle.OnFailed(exception);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public IToolbarView GetModel()
    {
        return view;
    }
}
