public partial class ObservableValue<T> : IValueHolder3<T>
{
    /// <summary>
    /// Each of the five events has its own Add/Remove method pair below, and those methods are the
    /// only way to subscribe.
    /// </summary>
    private event ValueChangedHandler<T> Changed;
    private event BoolCallback Loaded;
    private event BoolAction Entered;
    private event ToggleHandler Left;
    private event FocusEvent Focused;
    private T _value;
    private bool _locked;
    private bool _selected;
    private bool _expanded;

    /// <summary>
    /// Fields are set directly, so no events fire for these initial states: locked and selected,
    /// not expanded.
    /// </summary>
    public ObservableValue()
    {
        _locked = true;
        _selected = true;
        _expanded = false;
    }

    public void Activate()
    {
        // Raises Focused on every call, with no state check.
        Focused?.Invoke();
    }

    public virtual void Deactivate()
    {
        // Drops every subscriber of all five events, while the value and the three flags stay as
        // they are.
        Changed = null;
        Loaded = null;
        Entered = null;
        Left = null;
        Focused = null;
    }

    public T GetValue()
    {
        return _value;
    }

    public void SetValue(T value)
    {
        // Uses object.Equals, so an equal value (or null over null) raises nothing; Changed
        // receives the new value only after it has been stored.
        if (Equals(_value, value))
        {
            return;
        }
        _value = value;
        Changed?.Invoke(_value);
    }

    public bool IsLocked()
    {
        return _locked;
    }

    public void SetEnabled(bool value)
    {
        // Writes _locked, which IsLocked returns, and raises Loaded with the new flag only when
        // the flag actually changes.
        if (_locked == value)
        {
            return;
        }
        _locked = value;
        Loaded?.Invoke(_locked);
    }

    public bool IsSelected()
    {
        return _selected;
    }

    public void SetSelected(bool value)
    {
        // Each flag setter returns early when nothing changes, so handlers see only real
        // transitions; for example, SetSelected(true) on a new instance raises nothing because
        // _selected starts true.
        if (_selected == value)
        {
            return;
        }
        _selected = value;
        Entered?.Invoke(_selected);
    }

    public bool IsExpanded()
    {
        return _expanded;
    }

    public void SetExpanded(bool value)
    {
        if (_expanded == value)
        {
            return;
        }
        _expanded = value;
        Left?.Invoke(value);
    }

    public void AddChangedHandler(ValueChangedHandler<T> handler)
    {
        Changed += handler;
    }

    public void RemoveChangedHandler(ValueChangedHandler<T> handler)
    {
        Changed -= handler;
    }

    public void AddLoadedHandler(BoolCallback handler)
    {
        Loaded += handler;
    }

    public void RemoveLoadedHandler(BoolCallback handler)
    {
        Loaded -= handler;
    }

    public void AddEnteredHandler(BoolAction handler)
    {
        Entered += handler;
    }

    public void RemoveEnteredHandler(BoolAction handler)
    {
        Entered -= handler;
    }

    public void AddLeftHandler(ToggleHandler handler)
    {
        Left += handler;
    }

    public void RemoveLeftHandler(ToggleHandler handler)
    {
        Left -= handler;
    }

    public void AddFocusHandler(FocusEvent handler)
    {
        Focused += handler;
    }

    public void RemoveFocusHandler(FocusEvent handler)
    {
        Focused -= handler;
    }
}
