/// <summary>
/// Binding of a spin editor: a decimal value plus the shared editor state (SpinEditAdapter).
/// </summary>
public interface INumericBinding : IValueHolder<decimal>, IObservable
{
}
