/// <summary>
/// Told by a control binding that its value changed; args is the binding (NewValue() is the value it now holds).
/// </summary>
public delegate void ValueChangedHandler2<T>(IValueChangedArgs<T> args);
