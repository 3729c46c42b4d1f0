/*
 * Wraps a MongoDB ObjectId as an ordered, equatable key, delegating comparison, hashing and text
 * to the wrapped id.
 */
using System;

internal sealed class ObjectIdKey: IEquatable<ObjectIdKey>, IComparable<ObjectIdKey>
{
	private readonly global::MongoDB.Bson.ObjectId objectId;

	public ObjectIdKey(global::MongoDB.Bson.ObjectId objectId)
	{
		this.objectId = objectId;
	}

	public int CompareTo(ObjectIdKey other)
	{
		// Null sorts before any key, so Equals(null) and non-ObjectIdKey objects compare unequal.
		if (other == null)
		{
			return 1;
		}
		return objectId.CompareTo(other.objectId);
	}

	public override bool Equals(object comparand)
	{
		return Equals(comparand as ObjectIdKey);
	}

	public bool Equals(ObjectIdKey other)
	{
		return CompareTo(other) == 0;
	}

	public override int GetHashCode()
	{
		return objectId.GetHashCode();
	}

	public override string ToString()
	{
		return objectId.ToString();
	}
}
