/*
 * Command group registered as "ItemScriptAs" that holds the given commands under the script icon
 * and a fixed label.
 */
using System.Collections.Generic;
using System.Drawing;

public class GenerateCommandMenuItem : CommandGroup
{
	public override Image Icon => ConnectionIcons.GetScriptAsIcon();

	public override string Label => "Generate Command";

	public GenerateCommandMenuItem(IEnumerable<MenuCommand> commands)
		: base("ItemScriptAs", commands)
	{
	}
}
