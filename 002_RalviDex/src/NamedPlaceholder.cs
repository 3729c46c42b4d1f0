/*
 * A menu node with a fixed label and no image, whose title wraps a required name between two
 * looked-up strings; a null name throws ArgumentNullException.
 */
using System;
using System.Drawing;

internal sealed class NamedPlaceholder : MenuNode
{
	private readonly string name;

	internal NamedPlaceholder(string name)
		: base(StringLookup.GetString(-1399423389))
	{
		if (name == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399426299));
		}
		this.name = name;
	}

	public override Image GetImage()
	{
		return null;
	}

	public override string Title()
	{
		return StringLookup.GetString(-1399426296) + name + StringLookup.GetString(-1399426274);
	}
}
