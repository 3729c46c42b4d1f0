/// <summary>
/// Typed Value property with a ValueChanged event on top of IObservable state.
/// </summary>
public interface IValueHolder<T> : IObservable
{
	T Value { get; set; }

	event ValueChangedHandler6<T> ValueChanged;
}
