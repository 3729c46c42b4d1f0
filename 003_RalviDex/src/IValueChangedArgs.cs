/// <summary>
/// What an editor binding passes to its value-changed handlers.
/// </summary>
public interface IValueChangedArgs<T>
{
	T NewValue();
}
