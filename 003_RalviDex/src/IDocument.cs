/// <summary>
/// Contract for a document that can be activated and carries a settable name plus open and dirty
/// flags. Changed, saved, closing and loaded notifications are added and removed in pairs.
/// </summary>
public interface IDocument
{
    void Activate();

    [System.Runtime.CompilerServices.SpecialName]
    string GetName();

    [System.Runtime.CompilerServices.SpecialName]
    void SetName(string value);

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsOpen();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsOpen(bool value);

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsDirty();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsDirty(bool value);

    /// <summary>
    /// Only the changed event uses a handler type named after itself.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddChangedHandler(ChangedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveChangedHandler(ChangedHandler2 handler);

    /// <summary>
    /// The saved, closing and loaded pairs take EnabledChangedHandler, VisibleChangedHandler and
    /// TextChangedHandler2, so subscribers must supply delegates of those exact types rather than
    /// ones named after the event.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddSavedHandler(EnabledChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSavedHandler(EnabledChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddClosingHandler(VisibleChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveClosingHandler(VisibleChangedHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddLoadedHandler(TextChangedHandler2 handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLoadedHandler(TextChangedHandler2 handler);
}
