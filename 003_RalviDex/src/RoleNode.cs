/*
 * Tree node for one role in a database, wrapping a RoleDefinition. Its menu offers role commands
 * and a script submenu whose three entries use the script constants. BuildPath turns one of those
 * constants into script text through RoleScriptBuilder. SetCriteria copies new values into the
 * wrapped role, so Criteria, Title and GetSettings keep pointing at the same object.
 */
using System.Windows.Forms;

using MongoDB.Bson;

internal class RoleNode : DatabaseItemNode, IEntityCriteria, ITreeNode, IOwned
{
	private readonly RoleDefinition role;

	private const string CreateRoleScript = "db.createRole";

	private const string UpdateRoleScript = "db.updateRole";

	private const string DropScript = "db.drop";

	private static System.Drawing.Bitmap icon;

	#region Constructor

	internal RoleNode(RoleDefinition role, IMongoRepository session)
		: base("role", session)
	{
		if (role == null)
		{
			throw new System.ArgumentNullException("properties");
		}

		this.role = role;
	}

	#endregion Constructor

	#region Methods

	public void SetCriteria(RoleDefinition role)
	{
		// Copies in place rather than replacing the field, which is readonly.
		this.role.CopyFrom(role);
	}

	#endregion Methods

	#region Fields

	public RoleDefinition Criteria
	{
		get
		{
			return this.role;
		}
	}

	public override string Title
	{
		get
		{
			return this.role.GetName();
		}
	}

	public override System.Drawing.Image Icon
	{
		get
		{
            // Loaded on first use and shared by every role node.
            if (RoleNode.icon == null)
			{
                RoleNode.icon = IconResources.GetRoleIcon();
			}
            return RoleNode.icon;
		}
	}

	#endregion Fields

	#region Methods

	public override NamedItem GetSettings()
	{
		return this.role;
	}
		
	protected override InitWindowsMenu BuildMenu()
	{
		var menu = new InitWindowsMenu();
		menu.Add(new NewRoleCommand());
		menu.Add(new EditRoleCommand(Title) { IsEnabled = true});
		menu.Add(new DeleteRolesCommand(Title));
		this.AddScriptMenu(menu);
		menu.Add(new DisconnectMenuItem() { IsVisible = true});
		menu.Add(new RefreshMenuItem());
		menu.Add(new NewConnectionCommand() { IsVisible = true});
		menu.Add(new ShellTool2() { IsVisible = true});
		menu.Add(new FileManagerTool());
		menu.Add(new MapReduceEditorTool());
		return menu;
	}

	public override string BuildPath(string scriptName)
	{
		var scriptBuilder = new RoleScriptBuilder();
		// "db.createRole" selects const_0, "db.updateRole" selects const_1 and "db.drop" selects
		// const_2. Any other name returns an empty string.
		if (scriptName == RoleNode.CreateRoleScript)
		{
			return scriptBuilder.BuildScript(this.role, ScriptType.const_0);
		}
		if (scriptName == RoleNode.UpdateRoleScript)
		{
			return scriptBuilder.BuildScript(this.role, ScriptType.const_1);
		}
		if (scriptName == RoleNode.DropScript)
		{
			return scriptBuilder.BuildScript(this.role, ScriptType.const_2);
		}
		return string.Empty;
	}

	private void AddScriptMenu(InitWindowsMenu menu)
	{
        menu.Add(new GenerateCommandMenuItem(new MenuCommand[]
        {
            new ScriptItemAsCommand(RoleNode.CreateRoleScript, RoleNode.CreateRoleScript),
            new ScriptItemAsCommand(RoleNode.UpdateRoleScript, RoleNode.UpdateRoleScript),
			new ScriptItemAsCommand(RoleNode.DropScript, "db.dropRole")
        }));
	}
	#endregion Methods
}
