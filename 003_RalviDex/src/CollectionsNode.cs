/*
 * Provides the fixed "Collections" folder node under a database. It offers commands that work on
 * collections in general, such as create, copy and import, has a constant title, and loads one
 * folder icon that all instances share.
 */
using System.Drawing;

internal class CollectionsNode : DatabaseItemNode
{
	internal CollectionsNode(IDatabaseSession owner) : base("collections", owner)
	{
	}

	/// <summary>
	/// There is no read-only check in this menu, so every entry is added each time.
	/// </summary>
	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu menu = new InitWindowsMenu(new MenuCommand[]
		{
			new NewCollectionCommand(),
			new CopyCollectionsCommand(),
			new ImportSqlDatabaseMenuItem(),
			new ImportFileCommand(),
			new DisconnectMenuItem
			{
				IsVisible = true
			},
			new RefreshMenuItem(),
			new NewConnectionCommand
			{
				IsVisible = true
			}
		});
		MenuEntryFactory.AddStandardMenuItems(menu, false);
		return menu;
	}

	public override string Title
	{
		get
		{
			return "Collections";
		}
	}

	public override Image Icon
	{
		get
		{
			if (CollectionsNode.cachedIcon == null)
			{
				CollectionsNode.cachedIcon = IconResources.GetCollectionsFolderIcon();
			}
			return CollectionsNode.cachedIcon;
		}
	}

	private static Bitmap cachedIcon;
}
