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
        // on Reset2.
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
        progressView.SetCursor(new ViewOptions
                                 {
                                     Level = session.Policy().Level,
                                     Rank = session.Policy().Rank,
                                     Row = session.Policy().Row,
                                     IsEnabled = session.Policy().IsEnabled,
                                     Title = session.Policy().Title,
                                     Column = session.Policy().Column,
                                     Timeout = session.Policy().Timeout
                                 });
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
        session.Policy().Level = o.Level;
        session.Policy().Rank = o.Rank;
        session.Policy().Row = o.Row;
        session.Policy().IsEnabled = o.IsEnabled;
        session.Policy().Title = o.Title;
        session.Policy().Column = o.Column;
        session.Policy().Timeout = o.Timeout;

        // The commit happens after the write-back so the session saves the edited policy.
        session.Commit();
    }

    void OnFailed(ActionContext context)
    {
        session.Import(context);
    }

    void OnFlushed(UpdateEvent updateEvent)
    {
        switch (updateEvent)
        {
        case UpdateEvent.None2: 
            progressView.Track(session.Owner());
            break;
        case UpdateEvent.Start2: 
            break;
        // Reset2 removes every handler added in the constructor and then stops the view, so this
        // presenter gets no further events.
        case UpdateEvent.Reset2:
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
