/*
 * Opens and closes a window for a subject control through a window manager. The constructor
 * rejects a null manager and subscribes to three subject events. Completed runs the OnApplying
 * hook, binds subject and provider, then opens; NameChanged copies caption and highlight color to
 * the window; Executed runs OnReverting, unsubscribes all three handlers, unbinds and closes.
 */
using System;

public abstract class WindowPresenterBase<T, U> : PresenterBase2<T, U>, ICloseablePresenter<T, U>, IPairedSource<T, U> where T : class, IStyledControl where U : class, IWidget
{
    private readonly IBinder2 windowManager;

    protected abstract void OnApplying();
    protected WindowPresenterBase(T model, U view, IBinder2 windowManagerPresenter) : base(model, view)
    {
        if (windowManagerPresenter == null)
        {
            throw new ArgumentNullException("windowManagerPresenter");
        }
        windowManager = windowManagerPresenter;
        Subject().AddCompleted(this.OnCompleted);
        Subject().AddExecuted(this.OnExecuted);
        Subject().AddNameChanged(this.OnNameChanged);
    }
    private void OnCompleted()
    {
        OnApplying();
        // OnApplying has run before the subject is bound and the window opened.
        windowManager.Bind(Subject(), Provider());
        Provider().Open();
    }
    private void OnNameChanged(IStyledControl control)
    {
        Provider().SetTitle(Subject().Caption());
        Provider().SetAccentColor(Subject().HighlightColor());
    }
    private void OnExecuted(IStyledControl control)
    {
        OnReverting();
        // Unsubscribing comes before Unbind and Close, so later events from this subject no longer
        // reach this presenter.
        Subject().RemoveCompleted(this.OnCompleted);
        Subject().RemoveExecuted(this.OnExecuted);
        Subject().RemoveNameChanged(this.OnNameChanged);
        // Unbinds the control passed with the event, not the value of Subject().
        windowManager.Unbind(control);
        Provider().Close();
    }
    protected abstract void OnReverting();
}
