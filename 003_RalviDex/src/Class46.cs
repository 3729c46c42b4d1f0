using System.Drawing;

/// <summary>
/// Delete the GridFS bucket (the ActionContext form of DeleteGridFsBucketCommand, which the bucket
/// node offers while its collections exist).
/// </summary>
internal class DeleteGridFsBucketAction : ActionContext
{
	private readonly string name;

	public DeleteGridFsBucketAction(string name) : base("deletegridfsbucket")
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
