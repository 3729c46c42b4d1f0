/*
 * Menu command registered as "newitem" with the add icon, whose label names the kind of item to
 * create when one is given.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class NewItemMenuItem : MenuCommand
{
	private readonly string itemKind;

	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetAddIcon();
		}
	}

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			// An empty kind gives "Create New..."; a kind such as "Index" gives "Create New
			// Index...". A null kind is not equal to the empty string, so it is interpolated as
			// nothing, giving "Create New ...".
			if (!(itemKind == string.Empty))
			{
				return $"Create New {itemKind}...";
			}
			return "Create New...";
		}
	}

	public NewItemMenuItem(string itemKind)
		: base("newitem")
	{
		this.itemKind = itemKind;
	}
}
