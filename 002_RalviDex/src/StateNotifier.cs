/*
 * Keeps three pieces of editor state (a locked flag, a selected flag and a text) and notifies
 * subscribers each time a setter runs. Reset fires a separate done notification and an optional
 * page-end callback. Each setter stores the value first and then invokes its delegate list with
 * it, even when the value is unchanged. Subscriptions are added and removed with lock-free
 * compare-and-swap loops, so concurrent Add and Remove calls do not lose each other's changes.
 * Deactivate drops every subscriber and the page-end callback; after that, setters still change
 * state but notify no one.
 */
using System;

sealed class StateNotifier : IEditorState
{

    #region АТРИБУТЫ

    #region СОБЫТИЯ

    /// <summary>
    ///     Хранит список методов, подписанных на событие.
    /// </summary>
    DoneHandler doneHandlers;

    /// <summary>
    ///     Хранит список методов, подписанных на событие.
    /// </summary>
    BoolHandler3 lockedHandlers;

    /// <summary>
    ///     Хранит список методов, подписанных на событие.
    /// </summary>
    BoolHandler2 selectedHandlers;

    /// <summary>
    ///     Хранит список методов, подписанных на событие.
    /// </summary>
    StringNotifyHandler2 textHandlers;

    #endregion



    bool locked;

    PageEndHandler pageEndHandler;

    bool selected;

    string text;

    #endregion



    #region КОНСТРУКТОРЫ

    /// <summary>
    /// Both constructors start locked and selected, with empty text. This one has no page-end
    /// callback, so Reset raises only the done handlers.
    /// </summary>
    public StateNotifier()
    {
        pageEndHandler = null;
        locked = true;
        selected = true;
        text = string.Empty;
    }

    /// <summary>
    /// The callback is invoked by Reset, after the done handlers, until Deactivate clears it.
    /// </summary>
    public StateNotifier(PageEndHandler handler)
    {
        pageEndHandler = handler;
        locked = true;
        selected = true;
        text = string.Empty;
    }

    #endregion



    #region ДЕСТРУКТОРЫ

    public void Reset()
    {
        // Done subscribers run before the page-end callback. The null-conditional calls make both
        // optional, so Reset with nothing attached does nothing.
        doneHandlers?.Invoke();
        pageEndHandler?.Invoke();
    }

    public void Deactivate()
    {
        // Only subscriptions are cleared; locked, selected and text keep their values.
        doneHandlers = null;
        lockedHandlers = null;
        selectedHandlers = null;
        textHandlers = null;
        pageEndHandler = null;
    }

    #endregion



    #region СВОЙСТВА ЭКЗЕМПЛЯРА

    public string GetText()
    {
        return text;
    }

    public void SetText(string value)
    {
        text = value;
        // Raised with the field after assignment, so a subscriber calling GetText sees the same
        // value it was passed.
        textHandlers?.Invoke(text);
    }


    public bool IsLocked()
    {
        return locked;
    }

    public void SetLocked(bool value)
    {
        locked = value;
        lockedHandlers?.Invoke(locked);
    }


    public bool IsSelected()
    {
        return selected;
    }

    public void SetSelected(bool value)
    {
        selected = value;
        selectedHandlers?.Invoke(selected);
    }

    #endregion



    #region СОБЫТИЯ

    /// <summary>
    ///     Выполняет подписку на событие.
    /// </summary>
    public void AddItem(DoneHandler handler)
    {
        DoneHandler original;
        DoneHandler current = doneHandlers;

        // Reads the current list, builds a combined list and publishes it only if the field still
        // holds the list that was read. If another thread changed the field in the meantime,
        // CompareExchange returns that newer list, and the loop retries on it until no race
        // occurs.
        do
        {
            original = current;
            DoneHandler combined = (DoneHandler) Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref doneHandlers, combined, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Удаляет подписку на событие.
    /// </summary>
    public void RemoveItem(DoneHandler handler)
    {
        DoneHandler original;
        DoneHandler current = doneHandlers;

        do
        {
            original = current;
            // Delegate.Remove takes out the last matching occurrence and returns null when nothing
            // is left. Removing a handler that was never added leaves the list unchanged, and the
            // same retry loop guards against concurrent changes.
            DoneHandler remaining = (DoneHandler) Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref doneHandlers, remaining, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Выполняет подписку на событие.
    /// </summary>
    public void AddBoolHandler(BoolHandler3 handler)
    {
        BoolHandler3 original;
        BoolHandler3 current = lockedHandlers;

        do
        {
            original = current;
            BoolHandler3 combined = (BoolHandler3) Delegate.Combine(original, handler);
            // Same retry pattern as AddItem, applied to the list notified by SetLocked.
            current = System.Threading.Interlocked.CompareExchange(ref lockedHandlers, combined, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Удаляет подписку на событие.
    /// </summary>
    public void RemoveBoolHandler(BoolHandler3 handler)
    {
        BoolHandler3 original;
        BoolHandler3 current = lockedHandlers;

        do
        {
            original = current;
            // Same removal loop as RemoveItem, applied to the locked-change list.
            BoolHandler3 remaining = (BoolHandler3) Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref lockedHandlers, remaining, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Выполняет подписку на событие.
    /// </summary>
    public void AddEnterHandler(BoolHandler2 handler)
    {
        BoolHandler2 original;
        BoolHandler2 current = selectedHandlers;

        do
        {
            original = current;
            BoolHandler2 combined = (BoolHandler2) Delegate.Combine(original, handler);
            // Same retry pattern, applied to the list notified by SetSelected.
            current = System.Threading.Interlocked.CompareExchange(ref selectedHandlers, combined, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Удаляет подписку на событие.
    /// </summary>
    public void RemoveEnterHandler(BoolHandler2 handler)
    {
        BoolHandler2 original;
        BoolHandler2 current = selectedHandlers;

        do
        {
            original = current;
            BoolHandler2 remaining = (BoolHandler2) Delegate.Remove(original, handler);
            // Same removal loop, applied to the selected-change list.
            current = System.Threading.Interlocked.CompareExchange(ref selectedHandlers, remaining, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Выполняет подписку на событие.
    /// </summary>
    public void AddStringHandler(StringNotifyHandler2 handler)
    {
        StringNotifyHandler2 original;
        StringNotifyHandler2 current = textHandlers;

        do
        {
            original = current;
            StringNotifyHandler2 combined = (StringNotifyHandler2) Delegate.Combine(original, handler);
            // Same retry pattern, applied to the list notified by SetText.
            current = System.Threading.Interlocked.CompareExchange(ref textHandlers, combined, original);
        } while (!ReferenceEquals(current, original));
    }

    /// <summary>
    ///     Удаляет подписку на событие.
    /// </summary>
    public void RemoveStringHandler(StringNotifyHandler2 handler)
    {
        StringNotifyHandler2 original;
        StringNotifyHandler2 current = textHandlers;

        do
        {
            original = current;
            StringNotifyHandler2 remaining = (StringNotifyHandler2) Delegate.Remove(original, handler);
            // Same removal loop, applied to the text-change list.
            current = System.Threading.Interlocked.CompareExchange(ref textHandlers, remaining, original);
        } while (!ReferenceEquals(current, original));
    }

    #endregion

}
