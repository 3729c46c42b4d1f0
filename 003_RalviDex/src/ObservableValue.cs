/// <summary>
/// The rest of 002's ObservableValue&lt;T&gt;: the names 003's callers use for the same members.
/// Locked is the enabled state, Selected the visible state and Expanded the read-only state
/// (the defaults true, true, false match). imethod_N follow the original interface order.
/// </summary>
public partial class ObservableValue<T>
{
	public T Value
	{
		get { return GetValue(); }
		set { SetValue(value); }
	}

	public bool IsEnabled
	{
		get { return IsLocked(); }
		set { SetEnabled(value); }
	}

	public bool IsVisible
	{
		get { return IsSelected(); }
		set { SetSelected(value); }
	}

	public bool IsReadOnly
	{
		get { return IsExpanded(); }
		set { SetExpanded(value); }
	}

	public event ValueChangedHandler<T> ValueChanged
	{
		add { AddChangedHandler(value); }
		remove { RemoveChangedHandler(value); }
	}

	public event BoolCallback EnabledChanged
	{
		add { AddLoadedHandler(value); }
		remove { RemoveLoadedHandler(value); }
	}

	public event BoolAction VisibleChanged
	{
		add { AddEnteredHandler(value); }
		remove { RemoveEnteredHandler(value); }
	}

	public event ToggleHandler ReadOnlyChanged
	{
		add { AddLeftHandler(value); }
		remove { RemoveLeftHandler(value); }
	}

	public event FocusEvent FocusRequested
	{
		add { AddFocusHandler(value); }
		remove { RemoveFocusHandler(value); }
	}

	public T Get()
	{
		return GetValue();
	}

	public void Set(T value)
	{
		SetValue(value);
	}

	public bool GetEnabledState()
	{
		return IsLocked();
	}

	public bool GetVisibleState()
	{
		return IsSelected();
	}

	public void SetVisibleState(bool visible)
	{
		SetSelected(visible);
	}

	public bool GetReadOnlyState()
	{
		return IsExpanded();
	}

	public void SetReadOnlyState(bool readOnly)
	{
		SetExpanded(readOnly);
	}

	public void SubscribeValueChanged(ValueChangedHandler<T> handler)
	{
		AddChangedHandler(handler);
	}

	public void UnsubscribeValueChanged(ValueChangedHandler<T> handler)
	{
		RemoveChangedHandler(handler);
	}

	public void SetEnabledState(bool enabled)
	{
		SetEnabled(enabled);
	}

	public bool IsValueEmpty()
	{
		return IsEmpty();
	}

	public bool IsEmpty()
	{
		object current = GetValue();
		return current == null || (current is string && ((string)current).Length == 0);
	}

	public T CurrentValue()
	{
		return GetValue();
	}

	public void Focus()
	{
		Activate();
	}

	public bool GetEnabled()
	{
		return IsLocked();
	}

	public bool GetIsEnabled()
	{
		return IsLocked();
	}

	public void SetIsEnabled(bool enabled)
	{
		SetEnabled(enabled);
	}

	public void SetReadOnly(bool readOnly)
	{
		SetExpanded(readOnly);
	}

	public void AddValueChanged(ValueChangedHandler<T> handler)
	{
		AddChangedHandler(handler);
	}

	public void AddValueChangedHandler(ValueChangedHandler<T> handler)
	{
		AddChangedHandler(handler);
	}

	public void RegisterObserver(ValueChangedHandler<T> handler)
	{
		AddChangedHandler(handler);
	}

	public void Unbind()
	{
		Deactivate();
	}

	public void ClearBindings()
	{
		Deactivate();
	}
}
