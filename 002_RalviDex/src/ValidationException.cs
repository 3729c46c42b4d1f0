/// <summary>
/// A named item built from a message, which is passed unchanged to the base constructor.
/// </summary>
internal sealed class ValidationException : NamedItem3
{
    public ValidationException(string message) : base(message)
    {
    }
}
