/*
 * Abstract base for commands tied to one named item: it keeps the item name as given and a kind
 * normalised once in the constructor, and subclasses read both to build their labels.
 */
using System.Runtime.CompilerServices;

public abstract class ItemActionBase : MenuCommand
{
	private string name;

	private string kind;

	protected ItemActionBase(string commandName, string itemName, string itemKind)
		: base(commandName)
	{
		SetItemName(itemName);
		// An empty kind stays empty, which lets subclass labels fall back to their generic text;
		// any other value is stored as TextUtil.TitleCase returns it.
		SetItemKind((!(itemKind != string.Empty)) ? string.Empty : TextUtil.TitleCase(itemKind));
	}

	[CompilerGenerated]
	protected string GetItemName()
	{
		return name;
	}

	[CompilerGenerated]
	private void SetItemName(string value)
	{
		name = value;
	}

	[CompilerGenerated]
	protected string GetItemKind()
	{
		return kind;
	}

	[CompilerGenerated]
	private void SetItemKind(string value)
	{
		kind = value;
	}
}
