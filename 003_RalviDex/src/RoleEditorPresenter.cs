using System;
using System.Collections.Generic;
using System.Drawing;
using MongoDB.Bson;

/// <summary>
/// Role editor window model (new role in a database, or an existing role node). Slots as the role
/// window binds them: Scale2 Apply, Offset2 Cancel, Rotation Show Command; Tint2 the role name,
/// Glare the write concern's w, Ratio its j, Mask its wtimeout; Layers the inherited roles and
/// Effects the privileges; Paths the server's databases, Patterns the collections of the role's
/// database and Theme that database. Apply creates or updates the role through the workspace;
/// Ready handlers get the saved role's node, Failed handlers learn that saving failed.
/// </summary>
internal class RoleEditorPresenter : ViewModelBase, IRenderContext, IStyledControl
{
	private readonly IWorkspace workspace;

	private readonly IErrorLogger errorLogger;

	private readonly IMessageBox messageBox;

	private readonly ChangeNotifier applyCommand;

	private readonly ChangeNotifier cancelCommand;

	private readonly ChangeNotifier showCommand;

	private readonly StringValue name = new StringValue(string.Empty);

	private readonly StringValue writeConcernW = new StringValue(string.Empty);

	private readonly BooleanValue writeConcernJ = new BooleanValue(false);

	private readonly IntSetting writeConcernTimeout = new IntSetting(0);

	private List<DbRole> roles = new List<DbRole>();

	private List<Privilege> privileges = new List<Privilege>();

	private IMongoRepository repository;

	private IDatabaseSource source;

	private DatabaseSourceHandler saved;

	private ActionHandler5 failed;

	public RoleEditorPresenter(IWorkspace workspace, IErrorLogger errorLogger, IMessageBox messageBox)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorLogger");
		}
		if (messageBox == null)
		{
			throw new ArgumentNullException("messageBox");
		}
		this.workspace = workspace;
		this.errorLogger = errorLogger;
		this.messageBox = messageBox;
		this.applyCommand = new ChangeNotifier(this.Apply);
		this.cancelCommand = new ChangeNotifier(this.Text);
		this.showCommand = new ChangeNotifier(this.ShowCommand);
		this.name.AddChanging(delegate { this.UpdateCommands(); });
	}

	/// <summary>
	/// A new role in the database.
	/// </summary>
	public void Render(IMongoRepository repository)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		this.source = null;
		this.name.SetCurrent(string.Empty);
		this.name.SetBusy(true);
		this.roles = new List<DbRole>();
		this.privileges = new List<Privilege>();
		this.SetName(repository.Title + ".New Role");
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	/// <summary>
	/// An existing role: its name stays fixed, its roles and privileges are edited.
	/// </summary>
	public void Display(IDatabaseSource source)
	{
		if (source == null)
		{
			throw new ArgumentNullException("source");
		}
		this.source = source;
		this.repository = source.GetDatabase;
		this.name.SetCurrent(source.Title);
		this.name.SetBusy(false);
		this.LoadRole(source.Role);
		this.SetName(this.repository.Title + "." + source.Title);
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	private void LoadRole(DatabaseRef role)
	{
		this.roles = new List<DbRole>();
		foreach (DatabaseRole2 inherited in role.GetRoles())
		{
			this.roles.Add(new DbRole(inherited.Database(), inherited.RoleName()));
		}
		this.privileges = new List<Privilege>();
		foreach (ResourcePrivilege granted in role.GetPrivileges())
		{
			Privilege privilege;
			switch (granted.ResourceType())
			{
				case PrivilegeResource.Cluster:
					privilege = Privilege.ClusterResource();
					break;
				case PrivilegeResource.AnyResource:
					privilege = Privilege.AnyResource();
					break;
				default:
					privilege = Privilege.CollectionResource(granted.Database() ?? string.Empty, granted.Collection() ?? string.Empty);
					break;
			}
			privilege.GetActions().AddRange(granted.Actions());
			this.privileges.Add(privilege);
		}
	}

	private DatabaseRef BuildRole()
	{
		DatabaseRef role = new DatabaseRef(this.name.Current().Trim());
		foreach (DbRole inherited in this.roles)
		{
			role.GetRoles().Add(DatabaseRole2.Create(inherited.GetDatabase(), inherited.GetDbRole()));
		}
		foreach (Privilege privilege in this.privileges)
		{
			ResourcePrivilege granted;
			switch (privilege.GetResourceKind())
			{
				case PrivilegeResourceType.Cluster:
					granted = ResourcePrivilege.ForCluster();
					break;
				case PrivilegeResourceType.AnyResource:
					granted = ResourcePrivilege.ForAnyResource();
					break;
				default:
					granted = ResourcePrivilege.ForCollection(privilege.GetDatabase(), privilege.GetCollection());
					break;
			}
			granted.Actions().AddRange(privilege.GetActions());
			role.GetPrivileges().Add(granted);
		}
		return role;
	}

	private void UpdateCommands()
	{
		this.applyCommand.SetChecked(this.repository != null && !string.IsNullOrEmpty(this.name.Current()) && this.name.Current().Trim() != string.Empty);
	}

	/// <summary>
	/// Creates or updates the role; the window closes after a successful save.
	/// </summary>
	private void Apply()
	{
		try
		{
			DatabaseRef role = this.BuildRole();
			if (this.source == null)
			{
				this.source = this.workspace.AddSequence(this.repository, role);
			}
			else
			{
				this.workspace.UpdateSequence(this.source, role);
			}
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
			if (this.failed != null)
			{
				this.failed();
			}
			return;
		}
		if (this.saved != null)
		{
			this.saved(this.source);
		}
		this.Text();
	}

	/// <summary>
	/// The createRole/updateRole command the role would be saved with.
	/// </summary>
	private void ShowCommand()
	{
		BsonDocument command = new BsonDocument(this.source == null ? "createRole" : "updateRole", this.name.Current().Trim());
		this.BuildRole().AddToDocument(command);
		BsonDocument writeConcern = this.BuildWriteConcern();
		if (writeConcern != null)
		{
			command.Add("writeConcern", writeConcern);
		}
		this.messageBox.ShowMessage(string.Format("db.getSiblingDB({0}).runCommand({1})", new BsonString(this.repository.Title).ToJson(), command.ToJson()), "OK", "Command");
	}

	private BsonDocument BuildWriteConcern()
	{
		BsonDocument writeConcern = new BsonDocument();
		string w = this.writeConcernW.Current() == null ? string.Empty : this.writeConcernW.Current().Trim();
		if (w != string.Empty)
		{
			int number;
			writeConcern.Add("w", int.TryParse(w, out number) ? (BsonValue)number : w);
		}
		if (this.writeConcernJ.Current())
		{
			writeConcern.Add("j", true);
		}
		if (this.writeConcernTimeout.Current() > 0)
		{
			writeConcern.Add("wtimeout", this.writeConcernTimeout.Current());
		}
		return writeConcern.ElementCount == 0 ? null : writeConcern;
	}

	public IToggleControl Scale2() { return this.applyCommand; }

	public IToggleControl Offset2() { return this.cancelCommand; }

	public IToggleControl Rotation() { return this.showCommand; }

	public StringValue Tint2() { return this.name; }

	public StringValue Glare() { return this.writeConcernW; }

	public BooleanValue Ratio() { return this.writeConcernJ; }

	public IntSetting Mask() { return this.writeConcernTimeout; }

	public List<DbRole> Layers() { return this.roles; }

	public void Layers(List<DbRole> roles) { this.roles = roles ?? new List<DbRole>(); }

	public List<Privilege> Effects() { return this.privileges; }

	public void Effects(List<Privilege> privileges) { this.privileges = privileges ?? new List<Privilege>(); }

	/// <summary>
	/// Role names (built-in and custom) defined in a database.
	/// </summary>
	public string[] Resolve(string name)
	{
		List<string> names = new List<string>();
		try
		{
			BsonDocument command = new BsonDocument { { "rolesInfo", 1 }, { "showBuiltinRoles", true } };
			foreach (BsonValue role in this.repository.Server.GetDatabase(name).RunDocumentCommand(command)["roles"].AsBsonArray)
			{
				names.Add(role.AsBsonDocument["role"].AsString);
			}
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
		names.Sort(StringComparer.Ordinal);
		return names.ToArray();
	}

	/// <summary>
	/// Collection names of a database.
	/// </summary>
	public string[] Lookup(string name)
	{
		List<string> names = new List<string>();
		try
		{
			foreach (BsonValue collection in this.repository.Server.GetDatabase(name).RunDocumentCommand(new BsonDocument("listCollections", 1))["cursor"].AsBsonDocument["firstBatch"].AsBsonArray)
			{
				names.Add(collection.AsBsonDocument["name"].AsString);
			}
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
		names.Sort(StringComparer.Ordinal);
		return names.ToArray();
	}

	/// <summary>
	/// The server's databases (the open ones when listDatabases is not allowed).
	/// </summary>
	public string[] Paths()
	{
		List<string> names = new List<string>();
		try
		{
			foreach (BsonValue database in this.repository.Server.RunAdminCommand(new BsonDocument("listDatabases", 1))["databases"].AsBsonArray)
			{
				names.Add(database.AsBsonDocument["name"].AsString);
			}
		}
		catch (Exception)
		{
			foreach (IMongoRepository database in this.repository.Server.Databases)
			{
				names.Add(database.Title);
			}
		}
		names.Sort(StringComparer.Ordinal);
		return names.ToArray();
	}

	public string[] Patterns()
	{
		return this.Lookup(this.repository.Title);
	}

	public string Theme()
	{
		return this.repository.Title;
	}

	public void Ready(DatabaseSourceHandler handler) { this.saved += handler; }

	public void Ready2(DatabaseSourceHandler handler) { this.saved -= handler; }

	public void Failed(ActionHandler5 handler) { this.failed += handler; }

	public void Failed2(ActionHandler5 handler) { this.failed -= handler; }

	public override Color? HighlightColor()
	{
		return this.repository == null || this.repository.Server.Properties == null ? null : this.repository.Server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.repository;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
	}
}
