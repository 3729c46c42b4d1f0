/*
 * Fixed "Collections" folder node scoped to one database. Its icon is loaded lazily and shared by
 * all instances, and its menu offers expand, refresh, import, disconnect and the standard items.
 * It has no script object, so GetScriptObject returns null.
 */
using System.Drawing;

internal class CollectionsNode : DatabaseScopedNode {
	private static Bitmap icon;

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
			if (CollectionsNode.icon == null)
			{
				CollectionsNode.icon = ResourceImages.GetCollectionsFolderIcon();
			}
			return CollectionsNode.icon;
		}
	}

	internal CollectionsNode(IMongoRepository database) : base("collections", database)
	{
	}

	public override EntityBase GetScriptObject()
	{
		return null;
	}

	protected override ItemCollection3 GetItems()
	{
		ItemCollection3 items = new ItemCollection3(new ActionContext[]
		{
			new ExpandItem(),
			new RefreshItem(),
			new ImportSqlDatabaseCommand(),
			new ImportCommand(),
			new DisconnectCommand
			{
				BeginGroup = true
			},
			new RefreshCommand(),
			new ExpandFeature
			{
				BeginGroup = true
			}
		});
		FeatureBuilder.AddStandardItems(items, false);
		return items;
	}
}
