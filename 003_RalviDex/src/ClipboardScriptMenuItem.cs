/*
 * Menu command registered as "ItemScriptToClipboard" that keeps a script string given at
 * construction and returns it unchanged from GetScript, with the clipboard icon and a fixed label.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

public class ClipboardScriptMenuItem : MenuCommand
{
	/// <summary>
	/// Set only in the constructor; a null script is stored and returned as is.
	/// </summary>
	private readonly string script;

	public override string Label
	{
		[CompilerGenerated]
		get
		{
			return "Clipboard";
		}
	}

	public override Image Icon
	{
		[CompilerGenerated]
		get
		{
			return ConnectionIcons.GetClipboardIcon();
		}
	}

	public ClipboardScriptMenuItem(string script)
		: base("ItemScriptToClipboard")
	{
		this.script = script;
	}

	[CompilerGenerated]
	public string GetScript()
	{
		return script;
	}
}
