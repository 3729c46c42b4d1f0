/*
 * Sets a single named field to a BsonValue through one method.
 */
using MongoDB.Bson;

internal interface IFieldSetter
{
	void SetField(string field, BsonValue value);
}
