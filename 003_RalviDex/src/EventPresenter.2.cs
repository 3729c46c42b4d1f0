using System;

/// <summary>
/// Represents a presenter that handles a session model and its progress view.
/// </summary>
internal class EventPresenter : IWorkspaceHost
{
    // Instance fields
    readonly ISession session;
    readonly IProgressTracker progressView;

    /// <summary>
    /// Initializes a new instance of the <see cref="EventPresenter"/> class that
    /// manages the interaction between the specified <paramref name="model"/> and
    /// <paramref name="view"/>.
    /// </summary>
    /// <param name="model">
    /// The model. Cannot be null.
    /// </param>
    /// <param name="view">
    /// The view. Cannot be null.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="model"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="view"/> parameter is null.</para>
    /// </exception>
    public EventPresenter(ISession model, IProgressTracker view)
    {
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }
        // The session handlers are added before the view handlers; both sets are removed together
        // on Closed.
        session = model;
        session.AddFlushedHandler(OnFlushed);
        session.AddStoppedHandler(OnStopped);

        progressView = view;
        progressView.AddCompletedHandler(OnCompleted);
        progressView.AddProgressingHandler(OnProgressing);
        progressView.AddFailedHandler(OnFailed);
    }

    /// <summary>
    /// Performs the application-defined tasks associated with displaying a view.
    /// </summary>
    public void Initialize()
    {
        progressView.Note(session.Label());
        progressView.Restore(session.CreateSnapshot());
        // Copies the policy fields into a new options object so the view works on a separate copy
        // until it completes.
        var cursor = new ControlLayout();
        cursor.SetLeft(session.Policy().XPos());
        cursor.SetTop(session.Policy().YPos());
        cursor.SetBottom(session.Policy().Height());
        cursor.SetEnabled(session.Policy().Maximized());
        cursor.SetLabel(session.Policy().Monitors());
        cursor.SetRight(session.Policy().Width());
        cursor.SetDepth(session.Policy().DbExplorerWidth());
        progressView.SetCursor(cursor);
        progressView.Export(session.Key());
        progressView.Seek(session.Priority());
        // Starts the view only after all of its state has been set.
        progressView.Start();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ISession Session()
    {
        return session;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public IProgressTracker Workspace()
    {
        return progressView;
    }

    void OnProgressing()
    {
        progressView.Track(session.Owner());
        // Records the owner in the view before the session begins.
        session.Begin();
    }

    void OnCompleted()
    {
        // Writes every field of the view's cursor back to the policy before the commit, in the
        // reverse direction of Initialize.
        var o = progressView.Cursor();
        session.Policy().XPos(o.GetLeft());
        session.Policy().YPos(o.GetTop());
        session.Policy().Height(o.GetBottom());
        session.Policy().Maximized(o.IsEnabled());
        session.Policy().Monitors(o.GetLabel());
        session.Policy().Width(o.GetRight());
        session.Policy().DbExplorerWidth(o.GetDepth());

        // The commit happens after the write-back so the session saves the edited policy.
        session.Commit();
    }

    void OnFailed(MenuNode context)
    {
        session.Import(context);
    }

    void OnFlushed(HostState updateEvent)
    {
        switch (updateEvent)
        {
        case HostState.Updated: 
            progressView.Track(session.Owner());
            break;
        case HostState.Running: 
            break;
        // Closed removes every handler added in the constructor and then stops the view, so this
        // presenter gets no further events.
        case HostState.Closed:
            {
                // clean up - remove all event handlers
                session.RemoveFlushedHandler(OnFlushed);
                session.RemoveStoppedHandler(OnStopped);
                progressView.RemoveCompletedHandler(OnCompleted);
                progressView.RemoveProgressingHandler(OnProgressing);
                progressView.RemoveFailedHandler(OnFailed);

                progressView.Stop();
                break;
            }
        default:
            // Any value outside the three handled cases throws.
            throw new ArgumentOutOfRangeException("eventType");
        }
    }

    void OnStopped()
    {
        // Uses the accessors, which return the same fields, to show the key and priority again.
        Workspace().Export(Session().Key());
        Workspace().Seek(Session().Priority());
    }
}
