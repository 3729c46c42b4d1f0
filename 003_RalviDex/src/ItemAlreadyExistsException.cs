using System;

/// <summary>
/// The item must be non-null, because its Title goes into the message.
/// </summary>
public class ItemAlreadyExistsException : Exception
{
	public ItemAlreadyExistsException(ITreeNode item)
		: base($"Item '{item.Title}' already exists in the collection.")
	{
	}
}
