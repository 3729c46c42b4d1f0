/*
 * A NamedItem3 whose name is fixed by one StringLookup key in its parameterless constructor.
 */
using MongoDB.Driver.Core.Operations;
using MongoDB.Bson;

internal sealed class DefaultSource : NamedItem3
{
	public DefaultSource() : base(StringLookup.GetString(-1399411690))
	{
	}
}
