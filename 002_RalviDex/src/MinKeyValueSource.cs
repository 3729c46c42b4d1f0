/*
 * A function handler that ignores the chosen overload and always translates to the BSON MinKey
 * value.
 */
#nullable disable
using System;
using MongoDB.Bson;

internal sealed class MinKeyValueSource : FunctionCallHandler
{
	internal MinKeyValueSource() : base(StringLookup.GetString(-1399673697), Array.Empty<int>())
	{
	}
	protected override BsonValue TranslateOverload(int overload)
	{
		return BsonMinKey.Value;
	}
}
