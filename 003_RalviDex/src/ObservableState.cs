/*
 * Holds a name and two flags, open and dirty. Each has a setter that stores the value and then
 * passes it to one handler list: SetName to the loaded handlers, SetIsOpen to the saved handlers
 * and SetIsDirty to the closing handlers. Activate fires the changed handlers and then the
 * optional action given at construction. Setters notify even when the value is unchanged. Handler
 * lists are updated with lock-free compare-and-swap loops.
 */
using System;
using System.Collections.Generic;

public class ObservableState : IDocument
{
    private ChangedHandler2 changedHandler;
    private EnabledChangedHandler savedHandler;
    private VisibleChangedHandler closingHandler;
    private TextChangedHandler2 loadedHandler;
    private bool isOpen;
    /// <summary>
    /// Null when built with the parameterless constructor, in which case Activate only fires the
    /// changed handlers.
    /// </summary>
    private readonly ActionDelegate activateAction;
    private bool isDirty;
    private string name;

    /// <summary>
    /// Starts open and dirty with an empty name; no handler fires during construction because none
    /// can be registered yet.
    /// </summary>
    public ObservableState()
    {
        this.activateAction = null;
        this.isOpen = true;
        this.isDirty = true;
        this.name = string.Empty;
    }

    public ObservableState(ActionDelegate action)
    {
        this.activateAction = action;
        this.isOpen = true;
        this.isDirty = true;
        this.name = string.Empty;
    }

    /// <summary>
    /// Changed handlers run before the action, so a handler that throws keeps the action from
    /// running.
    /// </summary>
    public void Activate()
    {
        if (this.changedHandler != null)
        {
            this.changedHandler();
        }
        if (this.activateAction != null)
        {
            this.activateAction();
        }
    }

    public string GetName()
    {
        return this.name;
    }

    /// <summary>
    /// The field is written before notifying, so handlers that call GetName see the new name; null
    /// is stored and passed on as given.
    /// </summary>
    public void SetName(string value)
    {
        this.name = value;
        if (this.loadedHandler != null)
        {
            this.loadedHandler(this.name);
        }
    }

    public bool GetIsOpen()
    {
        return this.isOpen;
    }

    /// <summary>
    /// Reports the new open state to the saved handlers after storing it.
    /// </summary>
    public void SetIsOpen(bool value)
    {
        this.isOpen = value;
        if (this.savedHandler != null)
        {
            this.savedHandler(this.isOpen);
        }
    }

    public bool GetIsDirty()
    {
        return this.isDirty;
    }

    /// <summary>
    /// Reports the new dirty state to the closing handlers after storing it.
    /// </summary>
    public void SetIsDirty(bool value)
    {
        this.isDirty = value;
        if (this.closingHandler != null)
        {
            this.closingHandler(this.isDirty);
        }
    }

    /// <summary>
    /// Retries until the field still holds the list read at the start of the pass, so adds and
    /// removes on other threads are not lost. Combining onto null yields just the handler.
    /// </summary>
    public void AddChangedHandler(ChangedHandler2 handler)
    {
        ChangedHandler2 current = changedHandler;
        ChangedHandler2 original;
        do
        {
            original = current;
            ChangedHandler2 combined = (ChangedHandler2)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.changedHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Removing a handler not in the list leaves it as is; removing the last one leaves null, which
    /// the notifying methods skip.
    /// </summary>
    public void RemoveChangedHandler(ChangedHandler2 handler)
    {
        ChangedHandler2 current = changedHandler;
        ChangedHandler2 original;
        do
        {
            original = current;
            ChangedHandler2 combined = (ChangedHandler2)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.changedHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Saved handlers receive the open flag from SetIsOpen.
    /// </summary>
    public void AddSavedHandler(EnabledChangedHandler handler)
    {
        EnabledChangedHandler current = savedHandler;
        EnabledChangedHandler original;
        do
        {
            original = current;
            EnabledChangedHandler combined = (EnabledChangedHandler)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.savedHandler, combined, original);
        }
        while (current != original);
    }

    public void RemoveSavedHandler(EnabledChangedHandler handler)
    {
        EnabledChangedHandler current = savedHandler;
        EnabledChangedHandler original;
        do
        {
            original = current;
            EnabledChangedHandler combined = (EnabledChangedHandler)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.savedHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Closing handlers receive the dirty flag from SetIsDirty.
    /// </summary>
    public void AddClosingHandler(VisibleChangedHandler handler)
    {
        VisibleChangedHandler current = closingHandler;
        VisibleChangedHandler original;
        do
        {
            original = current;
            VisibleChangedHandler combined = (VisibleChangedHandler)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.closingHandler, combined, original);
        }
        while (current != original);
    }

    public void RemoveClosingHandler(VisibleChangedHandler handler)
    {
        VisibleChangedHandler current = closingHandler;
        VisibleChangedHandler original;
        do
        {
            original = current;
            VisibleChangedHandler combined = (VisibleChangedHandler)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.closingHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Loaded handlers receive the name from SetName.
    /// </summary>
    public void AddLoadedHandler(TextChangedHandler2 handler)
    {
        TextChangedHandler2 current = loadedHandler;
        TextChangedHandler2 original;
        do
        {
            original = current;
            TextChangedHandler2 combined = (TextChangedHandler2)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.loadedHandler, combined, original);
        }
        while (current != original);
    }

    public void RemoveLoadedHandler(TextChangedHandler2 handler)
    {
        TextChangedHandler2 current = loadedHandler;
        TextChangedHandler2 original;
        do
        {
            original = current;
            TextChangedHandler2 combined = (TextChangedHandler2)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.loadedHandler, combined, original);
        }
        while (current != original);
    }
}
