using System.Drawing;

/// <summary>
/// Drops one GridFS bucket: the action-menu form of DeleteGridFsBucketCommand (AppBootstrap's "deletegridfsbucket" handler).
/// </summary>
internal class DropGridFsBucketCommand : ActionContext
{
	private readonly string name;

	public DropGridFsBucketCommand(string name) : base("deletegridfsbucket")
	{
		this.name = name;
	}

	public override Image Icon
	{
		get { return IconResources.GetGridFsDeleteIcon(); }
	}

	public override string Caption
	{
		get { return string.Format("删除 '{0}' GridFS Bucket", this.name); }
	}
}
