/// <summary>
/// Public bindable item exposing GridFsBucketInfo through Session and an IsOpen check.
/// </summary>
public interface ISession2 : IItem, IBindable2
{
	[System.Runtime.CompilerServices.SpecialName]
	GridFsBucketInfo Session();

	bool IsOpen();
}
