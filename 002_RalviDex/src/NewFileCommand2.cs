/// <summary>
/// Menu command that is visible for any node, takes its title from StringLookup and its image from
/// ImageResources7, and is bound to Ctrl+N.
/// </summary>
internal sealed class NewFileCommand2 : MenuNode
{
	internal NewFileCommand2() : base(StringLookup.GetString(-1399424942))
	{
	}

	public override bool IsVisibleFor(INodeBase node)
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override System.Drawing.Image GetImage()
	{
		return ImageResources7.LoadBitmap24();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override System.String Title()
	{
		return StringLookup.GetString(-1399424920);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override KeyCommand Shortcut()
	{
		return KeyCommand.CtrlN;
	}
}
