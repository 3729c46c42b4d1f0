using System.Drawing;

/// <summary>
/// Binding of a color editor: a Color value plus the shared editor state (ColorEditAdapter).
/// </summary>
public interface IColorBinding : IValueHolder<Color>, IObservable
{
}
