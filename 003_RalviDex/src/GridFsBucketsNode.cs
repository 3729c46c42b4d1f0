/// <summary>
/// Folder node titled "GridFS Buckets", under which DatabaseNode places its bucket nodes. Its
/// context menu is a fixed list that includes bucket creation, disconnect, refresh, a new
/// connection and the file manager, with the file manager shown and enabled. The folder icon is
/// loaded lazily into a static field, so all instances share one bitmap.
/// </summary>
internal class GridFsBucketsNode : DatabaseItemNode
{
	private static System.Drawing.Bitmap folderIcon;

	internal GridFsBucketsNode(IDatabaseSession session) : base("gridfsbuckets", session)
	{
	}

	protected override InitWindowsMenu BuildMenu()
	{
		return new InitWindowsMenu(new MenuCommand[]
		{
			new NewGridFsBucketCommand
			{
				IsVisible = true
			},
			new DisconnectMenuItem
			{
				IsVisible = true
			},
			new RefreshMenuItem(),
			new NewConnectionCommand
			{
				IsVisible = true
			},
			new FileManagerTool
			{
				IsVisible = true,
				IsEnabled = true
			},
			new ShellTool2(),
			new MapReduceEditorTool()
		});
	}

	public override System.Drawing.Image Icon
	{
		get
		{
			if (GridFsBucketsNode.folderIcon == null)
			{
				GridFsBucketsNode.folderIcon = IconResources.GetGridFsFolderIcon();
			}

			return GridFsBucketsNode.folderIcon;
		}
	}

	public override string Title
	{
		get
		{
			return "GridFS Buckets";
		}
	}
}
