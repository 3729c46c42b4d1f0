/// <summary>
/// Binding of a check editor: a bool value plus the shared editor state (CheckEditAdapter).
/// </summary>
public interface ICheckBinding : IValueHolder<bool>, IObservable
{
}
