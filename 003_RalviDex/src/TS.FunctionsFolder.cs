/*
 * An explorer folder node titled "Roles" and keyed "roles", with no script object of its own and a
 * fixed context menu. Its icon is loaded once and kept in a static field shared by all instances.
 */
using System.Drawing;

internal class FunctionsFolder : DatabaseScopedNode
{
	internal FunctionsFolder(IMongoRepository repository) : base("roles", repository)
	{
	}

	public override EntityBase GetScriptObject()
	{
		return null;
	}

	protected override ItemCollection3 GetItems()
	{
		return new ItemCollection3(new ActionContext[]
		{
			new ExportItem(),
			new DisconnectCommand
			{
				BeginGroup = true
			},
			new RefreshCommand(),
			new ExpandFeature
			{
				BeginGroup = true
			},
			new ListCommand
			{
				BeginGroup = true
			},
			new EditItem(),
			new ExportCommand()
		});
	}

	public override string Title
	{
		get
		{
			return "Roles";
		}
	}

	public override Image Icon
	{
		get
		{
			if (cachedIcon == null)
			{
				cachedIcon = ResourceImages.GetRolesFolderIcon();
			}
			return cachedIcon;
		}
	}

	private static Bitmap cachedIcon;
}
