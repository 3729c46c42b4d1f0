using System.Text;
using Esprima;

internal sealed class DefaultToken : NamedItem3
{
    public DefaultToken() : base(StringLookup.GetString(-1399738023)) {}
}
