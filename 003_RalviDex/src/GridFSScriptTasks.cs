/*
 * Defines menu commands to create a GridFS bucket, offered for any node, and to delete a named
 * bucket; they report the Create and Delete kinds.
 */
using System.Drawing;

internal class NewGridFsBucketCommand : MenuCommand
{
	internal NewGridFsBucketCommand()
		: base("newgridfsbucket")
	{
	}

	public override bool IsApplicableTo(ITreeNode node)
	{
		return true;
	}

    public override Image Icon
    {
        get { return IconResources.GetGridFsAddIcon(); }
    }

    public override string Label
	{
		get { return "创建新的 GridFS Bucket..."; }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Create; }
    }
}

internal class DeleteGridFsBucketCommand : MenuCommand
{
	readonly string name;

	internal DeleteGridFsBucketCommand(string name)
		: base("deletegridfsbucket")
	{
		// Unlike the other name-taking commands, this one does not reject null; string.Format then
		// puts an empty string inside the quotes.
		this.name = name;
	}

    public override Image Icon
    {
        get { return IconResources.GetGridFsDeleteIcon(); }
    }

    public override string Label
	{
		get { return string.Format("删除 '{0}' GridFS Bucket", name); }
	}

    public override CommandKind2 Kind
    {
        get { return CommandKind2.Delete; }
    }
}
