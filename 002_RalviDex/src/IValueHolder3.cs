/// <summary>
/// Holds a T value with a get/set pair, activation, a read-only lock state, and selected and
/// expanded states. Add/remove pairs register five kinds of callback, and the changed callback uses
/// the contravariant ValueChangedHandler&lt;T&gt;.
/// </summary>
public interface IValueHolder3<T> {
    void Activate();
    void Deactivate();
    T GetValue();
    void SetValue(T value);
    bool IsLocked();
    bool IsSelected();
    void SetSelected(bool selected);
    bool IsExpanded();
    void SetExpanded(bool expanded);
    void AddChangedHandler(ValueChangedHandler<T> handler);
    void RemoveChangedHandler(ValueChangedHandler<T> handler);
    void AddLoadedHandler(BoolCallback handler);
    void RemoveLoadedHandler(BoolCallback handler);
    void AddEnteredHandler(BoolAction handler);
    void RemoveEnteredHandler(BoolAction handler);
    void AddLeftHandler(ToggleHandler handler);
    void RemoveLeftHandler(ToggleHandler handler);
    void AddFocusHandler(FocusEvent handler);
    void RemoveFocusHandler(FocusEvent handler);
}
