/*
 * Couples a page-actions object with a form layout for as long as the page stays active. The
 * constructor subscribes three handlers and binds the primary and secondary stage states to the
 * layout's state and mode options. When the ready event fires, the subclass pushes its data to the
 * view, and the data source is opened only if the sender reports ready. The first completed event
 * unsubscribes all three handlers and closes the data source.
 */
using System;

internal abstract class BindingBase<T1, T2> : IHandlePair<T1, T2>
    where T1 : class, IPageActions
    where T2 : class, IFormLayout
{
    private readonly T1 ExportSender;
    private readonly T2 DataSource;
    private bool Reentrant;

    protected abstract void PushToView();
    protected BindingBase(T1 exportSender, T2 dataSource)
    {
        this.ExportSender = exportSender ?? throw new ArgumentNullException(nameof(exportSender));
        this.DataSource = dataSource ?? throw new ArgumentNullException(nameof(dataSource));

        // These subscriptions stay in place until the first completed event, which removes them,
        // so any later ready event is ignored.
        this.ExportSender.AddReadyHandler(this.OnActionToInit);
        this.ExportSender.AddCompletedHandler(this.OnActionIndexChanged);
        this.DataSource.AddListener(this.ReUpdateIfNotReEntered);
        BindingExtensions22.BindOptions(this.GetFirst().PrimaryStage(), this.GetSecond().GetState());
        BindingExtensions22.BindOptions(this.GetFirst().SecondaryStage(), this.GetSecond().GetMode());
    }
    private void ReUpdateIfNotReEntered(out bool IsReEntered)
    {
        this.GetFirst().CompleteLoad();
        IsReEntered = true;
    }

    protected virtual void OnBeforeResync()
    {
    }
    private void OnActionIndexChanged()
    {
        // The hook runs while all three handlers are still subscribed, before any teardown.
        this.OnBeforeResync();
        this.ExportSender.RemoveReadyHandler(this.OnActionToInit);
        this.ExportSender.RemoveCompletedHandler(this.OnActionIndexChanged);
        this.DataSource.RemoveListener(this.ReUpdateIfNotReEntered);
        // The flag is true only while Close runs, and the finally block clears it even if Close
        // throws.
        this.Reentrant = true;
        try
        {
            this.DataSource.Close();
        }
        finally
        {
            this.Reentrant = false;
        }
    }
    private void OnActionToInit()
    {
        this.PushToView();
        // PushToView always runs, but the data source opens only when the sender is ready at that
        // moment.
        if (this.ExportSender.IsReady())
        {
            this.DataSource.Open();
        }
    }

    public T1 GetFirst()
    {
        return this.ExportSender;
    }

    public T2 GetSecond()
    {
        return this.DataSource;
    }
}
