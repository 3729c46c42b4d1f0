/*
 * Internal command group registered as "Tools"; its two constructors take the commands as a
 * sequence or as an array.
 */
using System.Collections.Generic;

internal class ToolsMenuItem : CommandGroup
{
	internal ToolsMenuItem(IEnumerable<MenuCommand> commands)
		: base("Tools", commands)
	{
	}

	internal ToolsMenuItem(MenuCommand[] commands)
		: base("Tools", commands)
	{
	}
}
