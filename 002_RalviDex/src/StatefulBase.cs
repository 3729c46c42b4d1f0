/*
 * Base for pages that own two stage notifiers, one wired to ApplyChanges and one to CompleteLoad,
 * plus subscriber lists for ready and completed events. CompleteLoad deactivates both stages,
 * notifies the completion subscribers and only then marks the page as loaded. Subclasses supply
 * ApplyChanges and the CanRefresh check that gates ready notifications.
 */
using System;

internal abstract class StatefulBase : IPageActions
{
    private readonly IEditorState primaryStage;
    private readonly IEditorState secondaryStage;
    private bool loaded;
    private ReadyCallback readyHandlers;
    private NotifyHandler2 completedHandlers;

    public abstract void ApplyChanges();

    protected abstract bool CanRefresh();

    protected StatefulBase()
    {
        // The stages are bound in the constructor, so they exist before any subclass constructor
        // code runs.
        primaryStage = new StateNotifier(new PageEndHandler(ApplyChanges));
        secondaryStage = new StateNotifier(new PageEndHandler(CompleteLoad));
    }

    public void NotifyIfReady()
    {
        if (!CanRefresh())
        {
            return;
        }
        readyHandlers?.Invoke();
    }

    public void CompleteLoad()
    {
        ResetStages();
        completedHandlers?.Invoke();
        // Loaded is set after the completed handlers run, so IsLoaded still returns false inside
        // those handlers.
        SetLoaded(true);
    }

    protected virtual void ResetStages()
    {
        PrimaryStage().Deactivate();
        SecondaryStage().Deactivate();
    }

    public virtual bool IsReady()
    {
        return true;
    }

    public IEditorState PrimaryStage()
    {
        return primaryStage;
    }

    public IEditorState SecondaryStage()
    {
        return secondaryStage;
    }

    protected bool IsLoaded()
    {
        return loaded;
    }

    private void SetLoaded(bool value)
    {
        loaded = value;
    }

    public void AddReadyHandler(ReadyCallback handler)
    {
        // Delegate.Combine and Remove return new delegates; removing a handler that was never
        // added leaves the list unchanged.
        readyHandlers = (ReadyCallback)Delegate.Combine(readyHandlers, handler);
    }

    public void RemoveReadyHandler(ReadyCallback handler)
    {
        readyHandlers = (ReadyCallback)Delegate.Remove(readyHandlers, handler);
    }

    public void AddCompletedHandler(NotifyHandler2 handler)
    {
        completedHandlers = (NotifyHandler2)Delegate.Combine(completedHandlers, handler);
    }

    public void RemoveCompletedHandler(NotifyHandler2 handler)
    {
        completedHandlers = (NotifyHandler2)Delegate.Remove(completedHandlers, handler);
    }
}
