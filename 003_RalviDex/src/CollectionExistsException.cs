/*
 * Signals that a collection name is already taken; the message quotes that name.
 */
using System;

internal class CollectionExistsException : Exception
{
	internal CollectionExistsException(string name) : base(string.Format("Collection '{0}' already exists in database.", name))
	{
	}
}
