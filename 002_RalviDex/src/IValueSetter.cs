/*
 * Adds a named BsonValue as a filter field.
 */
using MongoDB.Bson;

internal interface IValueSetter2
{
	void AddFilterField(string name, BsonValue value);
}
