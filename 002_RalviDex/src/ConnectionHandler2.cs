/// <summary>
/// Keeps a converter registry passed at construction and throws ArgumentNullException when none is
/// given.
/// </summary>
internal sealed class ConnectionHandler2
{
    private readonly IConverterRegistry converters;

    public ConnectionHandler2(IConverterRegistry converters)
    {
        if (converters == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399414995));
        }

        this.converters = converters;
    }
}
