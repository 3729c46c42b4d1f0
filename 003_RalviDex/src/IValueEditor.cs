/*
 * A generic editor of a value of type T. It can be reset, holds a settable value and required and
 * read-only flags, and reports validity through a getter only. Value changed, validating,
 * validated, enter and leave notifications each have their own Add/Remove pair.
 * ValueChangedHandler2 is generic in T, so its handlers receive the editor's own value type.
 */
using System.Diagnostics.CodeAnalysis;

public interface IValueEditor<T>
{
    /// <summary>
    /// Reset takes no argument, so the state it returns to must be held by the implementation.
    /// </summary>
    void Reset();

    [System.Runtime.CompilerServices.SpecialName]
    T GetValue();

    [System.Runtime.CompilerServices.SpecialName]
    void SetValue(T value);

    /// <summary>
    /// IsValid has no setter, so validity can only be read and never forced by a caller.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsValid();

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsRequired();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsRequired(bool value);

    [System.Runtime.CompilerServices.SpecialName]
    bool GetIsReadOnly();

    [System.Runtime.CompilerServices.SpecialName]
    void SetIsReadOnly(bool value);

    [System.Runtime.CompilerServices.SpecialName]
    void AddValueChangedHandler(ValueChangedHandler2<T> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveValueChangedHandler(ValueChangedHandler2<T> handler);

    /// <summary>
    /// Validating takes an EnabledSetter and validated takes a ReadOnlySetter. These delegate types
    /// differ from the event names, so subscribers must match them exactly.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void AddValidatingHandler(EnabledSetter handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveValidatingHandler(EnabledSetter handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddValidatedHandler(ReadOnlySetter handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveValidatedHandler(ReadOnlySetter handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddEnterHandler(EnterHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveEnterHandler(EnterHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddLeaveHandler(LeaveHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveLeaveHandler(LeaveHandler handler);
}
