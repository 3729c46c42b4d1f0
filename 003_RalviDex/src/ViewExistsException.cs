/*
 * Signals that a view name is already taken; the message quotes that name.
 */
using System;

internal class ViewExistsException : Exception
{
	internal ViewExistsException(string name) : base(string.Format("View '{0}' already exists in database.", name))
	{
	}
}
