/// <summary>
/// Raised by a value holder with itself as the sender; the handler reads sender.Value.
/// </summary>
public delegate void ValueChangedHandler6<T>(IValueHolder<T> sender);
