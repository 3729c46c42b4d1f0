/// <summary>
/// 003's name for the text value holder (002's TextObservable): starts empty, never set to null by its constructors.
/// </summary>
public class ColorBrush : TextObservable
{
	public ColorBrush()
	{
	}

	public ColorBrush(string value) : base(value)
	{
	}

	public ColorBrush(string value, ValueChangedHandler<string> handler) : base(value, handler)
	{
	}
}
