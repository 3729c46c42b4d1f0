using System;
using System.Collections.Generic;
using System.Drawing;
using MongoDB.Bson;
using RalviDex.Class;

/// <summary>
/// User editor window model for servers with role-list users (new user in a database, or an
/// existing user node), bound by LookupPresenter to UserEditorForm. Apply creates or updates the
/// user through the workspace (createUser/updateUser); Saved handlers get the saved user's node.
/// An empty password is not sent, so an edited user keeps the stored one.
/// </summary>
internal class UserEditorPresenter : ViewModelBase, IGroupTable, IStyledControl
{
	private readonly IWorkspace workspace;

	private readonly IErrorLogger errorLogger;

	private readonly IMessageBox messageBox;

	private readonly ChangeNotifier applyCommand;

	private readonly ChangeNotifier cancelCommand;

	private readonly ChangeNotifier showCommand;

	private readonly StringValue userName = new StringValue(string.Empty);

	private readonly StringValue password = new StringValue(string.Empty);

	private readonly StringValue confirmPassword = new StringValue(string.Empty);

	private readonly StringValue customData = new StringValue(string.Empty);

	private List<DbRole> roles = new List<DbRole>();

	private IMongoRepository repository;

	private IUserNode user;

	private RoleListChangedHandler rolesChanged;

	private UserSavedHandler saved;

	public UserEditorPresenter(IWorkspace workspace, IErrorLogger errorLogger, IMessageBox messageBox)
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
		this.showCommand = new ChangeNotifier(this.ShowUserCommand);
		this.userName.AddChanging(delegate { this.UpdateCommands(); });
		this.password.AddChanging(delegate { this.UpdateCommands(); });
		this.confirmPassword.AddChanging(delegate { this.UpdateCommands(); });
	}

	/// <summary>
	/// A new user in the database.
	/// </summary>
	public void Initialize(IMongoRepository repository)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		this.user = null;
		this.userName.SetCurrent(string.Empty);
		this.userName.SetBusy(true);
		this.password.SetCurrent(string.Empty);
		this.confirmPassword.SetCurrent(string.Empty);
		this.customData.SetCurrent(string.Empty);
		this.SetName(repository.Title + ".New User");
		this.SetRoles(new List<DbRole>());
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	/// <summary>
	/// An existing user: its name stays fixed; roles, custom data and (when typed) the password
	/// are edited.
	/// </summary>
	public void LoadUser(IUserNode user)
	{
		if (user == null)
		{
			throw new ArgumentNullException("user");
		}
		this.user = user;
		this.repository = user.GetDatabase;
		RoleListUser definition = (RoleListUser)user.Definition;
		this.userName.SetCurrent(definition.GetName());
		this.userName.SetBusy(false);
		this.password.SetCurrent(string.Empty);
		this.confirmPassword.SetCurrent(string.Empty);
		this.customData.SetCurrent(definition.GetCustomData() == null ? string.Empty : definition.GetCustomData().ToJson());
		List<DbRole> loaded = new List<DbRole>();
		foreach (DatabaseRole role in definition.GetRoles())
		{
			loaded.Add(new DbRole(role.Database, role.DbRole));
		}
		this.SetName(this.repository.Title + "." + definition.GetName());
		this.SetRoles(loaded);
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	private RoleListUser BuildUser()
	{
		string pwd = this.password.Current() ?? string.Empty;
		RoleListUser built = new RoleListUser(this.userName.Current().Trim(), pwd == string.Empty);
		built.SetPassword(pwd);
		string data = this.customData.Current() == null ? string.Empty : this.customData.Current().Trim();
		built.SetCustomData(data == string.Empty ? null : BsonDocument.Parse(data));
		List<DatabaseRole> granted = new List<DatabaseRole>();
		foreach (DbRole role in this.roles)
		{
			granted.Add(new DatabaseRole(role.GetDatabase(), role.GetDbRole()));
		}
		built.SetRoles(granted);
		return built;
	}

	private void UpdateCommands()
	{
		this.applyCommand.SetChecked(this.repository != null && !string.IsNullOrEmpty(this.userName.Current()) && this.userName.Current().Trim() != string.Empty && this.password.Current() == this.confirmPassword.Current());
	}

	/// <summary>
	/// Creates or updates the user; the window closes after a successful save.
	/// </summary>
	private void Apply()
	{
		try
		{
			RoleListUser built = this.BuildUser();
			if (this.user == null)
			{
				this.user = this.workspace.AddProcedure(this.repository, built);
			}
			else
			{
				this.workspace.UpdateProcedure(this.user, built);
			}
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
			return;
		}
		if (this.saved != null)
		{
			this.saved(this.user);
		}
		this.Text();
	}

	/// <summary>
	/// The createUser/updateUser command the user would be saved with.
	/// </summary>
	private void ShowUserCommand()
	{
		try
		{
			RoleListUser built = this.BuildUser();
			BsonDocument command = new BsonDocument(this.user == null ? "createUser" : "updateUser", built.GetName());
			built.WriteDocument(command);
			this.messageBox.ShowMessage(string.Format("db.getSiblingDB({0}).runCommand({1})", new BsonString(this.repository.Title).ToJson(), command.ToJson()), "OK", "Command");
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
	}

	/// <summary>
	/// Role names (built-in and custom) defined in the named database: the lookup the role dialog
	/// makes for the database typed in it.
	/// </summary>
	public string[] LookupDatabases(string prefix)
	{
		List<string> names = new List<string>();
		try
		{
			BsonDocument command = new BsonDocument { { "rolesInfo", 1 }, { "showBuiltinRoles", true } };
			foreach (BsonValue role in this.repository.Server.GetDatabase(prefix).RunDocumentCommand(command)["roles"].AsBsonArray)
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

	public IToggleControl ApplyCommand() { return this.applyCommand; }

	public IToggleControl CancelCommand() { return this.cancelCommand; }

	public IToggleControl ShowCommand() { return this.showCommand; }

	public StringValue UserName() { return this.userName; }

	public StringValue Password() { return this.password; }

	public StringValue ConfirmPassword() { return this.confirmPassword; }

	public StringValue CustomData() { return this.customData; }

	public List<DbRole> Roles() { return this.roles; }

	public void SetRoles(List<DbRole> roles)
	{
		this.roles = roles ?? new List<DbRole>();
		if (this.rolesChanged != null)
		{
			this.rolesChanged();
		}
	}

	/// <summary>
	/// The server's databases (the open ones when listDatabases is not allowed).
	/// </summary>
	public string[] DatabaseNames()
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

	/// <summary>
	/// The user's database: the one a new role is offered in.
	/// </summary>
	public string HeaderText()
	{
		return this.repository.Title;
	}

	public void AddRolesChanged(RoleListChangedHandler handler) { this.rolesChanged += handler; }

	public void RemoveRolesChanged(RoleListChangedHandler handler) { this.rolesChanged -= handler; }

	public void AddSaved(UserSavedHandler handler) { this.saved += handler; }

	public void RemoveSaved(UserSavedHandler handler) { this.saved -= handler; }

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
