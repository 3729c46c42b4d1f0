/// <summary>
/// Carries a connection-string prefix fixed at construction and a TokenPosition that callers set
/// afterwards; Parts returns the type's default value until SetParts is called.
/// </summary>
public class ConnectionScheme
{
    private readonly string prefix;
    private TokenPosition parts;

    public ConnectionScheme(string prefix)
    {
        this.prefix = prefix;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string Prefix()
    {
        return this.prefix;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public TokenPosition Parts()
    {
        return this.parts;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetParts(TokenPosition value)
    {
        this.parts = value;
    }
}
