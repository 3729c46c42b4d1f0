using System;
using System.Collections.Generic;

public class InitWindowsMenu : List<MenuCommand>
{
	private sealed class NameSearchContext
	{
		public string name;

		internal bool MatchesName(MenuCommand command)
		{
			return command.CommandName == this.name;
		}
	}

	public InitWindowsMenu()
	{
	}

	public InitWindowsMenu(params MenuCommand[] commands) : base(commands)
	{
	}

	public InitWindowsMenu(IEnumerable<MenuCommand> commands) : base(commands)
	{
	}

	/// <summary>
	/// Looks among direct entries first. Only when none matches and recursive is set does it ask
	/// each entry's Subcommands, in list order, and return the first hit. Returns null when nothing
	/// matches. Names compare with ==, which is ordinal and case-sensitive.
	/// </summary>
	public MenuCommand FindByName(string name, bool recursive)
	{
		InitWindowsMenu.NameSearchContext context = new InitWindowsMenu.NameSearchContext();
		context.name = name;
		MenuCommand command = this.Find(new Predicate<MenuCommand>(context.MatchesName));
		if (command == null && recursive)
		{
			using (List<MenuCommand>.Enumerator enumerator = base.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MenuCommand current = enumerator.Current;
					command = current.Subcommands.FindByName(context.name, true);
					if (command != null)
					{
						return command;
					}
				}
			}
			return null;
		}
		return command;
	}
}
