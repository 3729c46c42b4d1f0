/// <summary>
/// Exception that passes its message unchanged to the base class.
/// </summary>
internal sealed class CustomMessageException : System.Exception
{
	public CustomMessageException(System.String message) : base(message)
	{
	}
}
