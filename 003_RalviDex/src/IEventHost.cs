/// <summary>
/// Contract for a host that raises UI-style events and carries active, locked and checked flags.
/// Active and locked can be set, while checked can only be read. Click, opened, closed and
/// activated all use ClickHandler, so one method can listen to any of them. Size changes and moves
/// have their own handler types. Subscribe and Reset sit beside the Add/Remove pairs rather than
/// replacing them.
/// </summary>
public interface IEventHost
{
    /// <summary>
    /// Subscribe takes a ConnectionTestHandler, a type used by no Add/Remove pair here. It is
    /// therefore the only way given on this interface to register that kind of handler, and it has
    /// no matching unsubscribe.
    /// </summary>
    void Subscribe(ConnectionTestHandler handler);

    void Reset();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsActive();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsActive(bool value);

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsLocked();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsLocked(bool value);

    /// <summary>
    /// IsChecked has no setter here, unlike IsActive and IsLocked.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsChecked();

    [System.Runtime.CompilerServices.SpecialName]
    void AddClickHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClickHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddOpenedHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveOpenedHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosedHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosedHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddSizeChangedHandler(SizeChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSizeChangedHandler(SizeChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddMovedHandler(MovedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveMovedHandler(MovedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddActivatedHandler(ClickHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveActivatedHandler(ClickHandler handler);
}
