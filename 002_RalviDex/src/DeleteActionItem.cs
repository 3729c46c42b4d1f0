using System.Drawing;

/// <summary>
/// Menu entry that deletes one named target and is bound to the Del key.
/// </summary>
internal sealed class DeleteActionItem : MenuNode
{
	private readonly string targetName;

	internal DeleteActionItem(string name) : base(StringLookup.GetString(-1399423404))
	{
		targetName = name;
	}

	public override Image GetImage()
	{
		return ImageResources7.LoadBitmap45();
	}

	public override string Title()
	{
		// The title wraps the target name between two looked-up fragments.
		return StringLookup.GetString(-1399426493) + targetName + StringLookup.GetString(-1399426478);
	}

	public override KeyCommand Shortcut()
	{
		return KeyCommand.Del;
	}
}
