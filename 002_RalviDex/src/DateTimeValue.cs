/*
 * Takes one string argument, puts fixed looked-up text before and after it, parses the combined
 * text with BsonConverter.ParseMillisecondsSinceEpoch and returns the value as a BsonDateTime.
 */
using MongoDB.Bson; 
 
internal sealed class DateTimeValue : FunctionCallHandler 
{ 
	internal DateTimeValue() 
		: base(StringLookup.GetString(-1399773140), new int[] { 1 }) 
	{ 
	} 
 
	protected override BsonValue TranslateOverload(int overload) 
	{ 
		string value = GetString(0); 
		return new BsonDateTime(BsonConverter.ParseMillisecondsSinceEpoch(StringLookup.GetString(-1399773134) + value + StringLookup.GetString(-1399599078))); 
	} 
} 
