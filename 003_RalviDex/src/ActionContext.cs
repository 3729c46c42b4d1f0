using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// How a command is shown in a menu.
/// </summary>
public enum ActionStyle
{
	Default,
	Bold
}

/// <summary>
/// Keyboard shortcut a command can carry; the tree menu gives each key to its first command only.
/// </summary>
public enum ShortcutKey
{
	None,
	Enter,
	Delete,
	CtrlN,
	CtrlS
}

/// <summary>
/// A named menu command of a tree item. The name is the key the dispatcher resolves its handler by;
/// subclasses give the caption, icon and when the command applies.
/// </summary>
public abstract class ActionContext
{
	private readonly string name;

	private readonly ItemCollection3 children = new ItemCollection3();

	public ActionContext(string name)
	{
		this.name = name;
	}

	public string Name
	{
		get { return this.name; }
	}

	public virtual string Caption
	{
		get { return this.name; }
	}

	public virtual Image Icon
	{
		get { return null; }
	}

	/// <summary>Menu text; the caption.</summary>
	public string Text
	{
		get { return this.Caption; }
	}

	/// <summary>Menu glyph; the icon.</summary>
	public Image Image
	{
		get { return this.Icon; }
	}

	public virtual ActionStyle Style
	{
		get { return ActionStyle.Default; }
	}

	/// <summary>Primary commands are the ones shown outside the item's context menu as well.</summary>
	public virtual bool IsPrimary
	{
		get { return true; }
	}

	public bool IsDefault { get; set; }

	public bool BeginGroup { get; set; }

	public ShortcutKey Shortcut { get; set; }

	public ItemCollection3 Children
	{
		get { return this.children; }
	}

	public bool HasChildren
	{
		get { return this.children.Count > 0; }
	}

	public virtual bool CanExecute(IItem item)
	{
		return item != null;
	}

	public virtual bool IsAvailable(IItem item)
	{
		return this.CanExecute(item);
	}

	/// <summary>
	/// Whether the command applies to a database: only when the database is an item it can run on.
	/// </summary>
	public virtual bool IsAvailableFor(IItem database)
	{
		return database != null && this.IsAvailable(database);
	}
}

/// <summary>
/// A command that only opens a submenu of other commands.
/// </summary>
public abstract class ActionGroup : ActionContext
{
	protected ActionGroup(string name, IEnumerable<ActionContext> actions) : base(name)
	{
		if (actions != null)
		{
			this.Children.AddRange(actions);
		}
	}

	public override bool CanExecute(IItem item)
	{
		foreach (ActionContext child in this.Children)
		{
			if (child.CanExecute(item))
			{
				return true;
			}
		}
		return false;
	}
}
