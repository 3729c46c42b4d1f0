using System.Runtime.CompilerServices;

/// <summary>
/// Adds a typed value with its own change notification to the shared text and state members.
/// </summary>
public interface IValueHolder<T> : IObservable
{
	[SpecialName]
	T get_Value();

	[SpecialName]
	void set_Value(T value);

	[SpecialName]
	void add_ValueChanged(ValueChangedHandler<T> handler);

	[SpecialName]
	void remove_ValueChanged(ValueChangedHandler<T> handler);
}
