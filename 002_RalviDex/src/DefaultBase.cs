/// <summary>
/// A sealed RetryCounter with only an empty parameterless constructor, adding no behavior of its
/// own.
/// </summary>
internal sealed class DefaultBase : RetryCounter
{
    public DefaultBase()
    {
    }
}
