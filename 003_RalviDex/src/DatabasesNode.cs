/*
 * Tree node that groups a server's databases, with a fixed context menu and an icon shared by all
 * instances.
 */
using System.Drawing;

internal class DatabasesNode : ExplorerNode, IParentRef
{
	private readonly IServer server;
	private static Bitmap icon;
	internal DatabasesNode(IServer server) : base("databases")
	{
		if (server == null)
		{
			throw new System.ArgumentNullException("server");
		}
		this.server = server;
	}
	public override EntityBase GetScriptObject()
	{
		return null;
	}
	protected override ItemCollection3 GetItems()
	{
		// A fresh collection is built on every call, in a fixed order; the roles item holds two
		// nested role items instead of placing them at the top level.
		ItemCollection3 items = new ItemCollection3();
		items.Add(new ReadOnlyToggleItem
		{
			BeginGroup = true
		});
		items.Add(new DisconnectCommand
		{
			BeginGroup = true
		});
		items.Add(new RefreshCommand());
		items.Add(new ListCommand
		{
			BeginGroup = true
		});
		RolesItem rolesItem = new RolesItem(new ActionContext[0])
		{
			BeginGroup = true
		};
		items.Add(rolesItem);
		rolesItem.Items.Add(new BuiltInRoleItem());
		rolesItem.Items.Add(new AdminRoleItem());
		
		items.Add(new ExpandFeature
		{
			BeginGroup = true
		});
		return items;
	}
	public override string Title
	{
		get
		{
			return "Databases";
		}
	}
	public override Image Icon
	{
		get
		{
			// Loaded once and kept in a static field, so every instance returns the same Bitmap.
			return icon ?? (icon = ResourceImages.GetDatabasesFolderIcon());
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public IServer GetServer()
	{
		return this.server;
	}
}
