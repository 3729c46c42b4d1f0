/*
 * Backs a form for creating or updating a database user. LoadDatabase sets up a blank new user,
 * and LoadUser fills the fields from an existing user and enters editing mode; each ends with
 * Start. Pause chooses a ReadOnlyUser or RoleSetUser from the server version checks, creates or
 * updates it through workareaModel, selects it in the explorer tree and calls Stop, logging any
 * exception instead. A loaded user's password fields hold the UnchangedPassword constant, so the
 * stored hash is kept unless a new password is typed.
 */
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class UserEditorViewModel : ObservableModelBase, IUserEditor, IGroupedItems
{
	private readonly IDatabaseSession2 workareaModel;

	private readonly IItemCollection2 explorerTree;

	private readonly ILogger errorDialog;

	private string userName;

	private string password;

	private string confirmPassword;

	private bool isLocked;

	private bool isDatabaseScoped;

	private string databaseName;

	private string[] allRoles;

	private string[] selectedRoles;

	private string customData;

	private IMongoRepository database;

	/// <summary>
	/// Non-null only after LoadUser; IsEditing and Pause use it to choose update over create.
	/// </summary>
	private IFilterHandle editedUser;

	/// <summary>
	/// Filled by LoadUser for const_0 and const_1 users, and returned by GetPasswordHash when the
	/// password is left unchanged.
	/// </summary>
	private string storedPasswordHash;

	/// <summary>
	/// Placeholder that LoadUser puts in both password fields and that GetPasswordHash compares
	/// against.
	/// </summary>
	private const string UnchangedPassword = "БляЛяЛЯ";

	[CompilerGenerated]
	public bool IsEditing()
	{
		return this.editedUser != null;
	}

	[CompilerGenerated]
	public string UserName()
	{
		return this.userName;
	}

	[CompilerGenerated]
	public void SetUserName(string value)
	{
		this.userName = value;
	}

	[CompilerGenerated]
	public string Password()
	{
		return this.password;
	}

	[CompilerGenerated]
	public void SetPassword(string value)
	{
		this.password = value;
	}

	[CompilerGenerated]
	public string ConfirmPassword()
	{
		return this.confirmPassword;
	}

	[CompilerGenerated]
	public void SetConfirmPassword(string value)
	{
		this.confirmPassword = value;
	}

	[CompilerGenerated]
	public bool IsLocked()
	{
		return this.isLocked;
	}

	[CompilerGenerated]
	public void SetIsLocked(bool value)
	{
		this.isLocked = value;
	}

	[CompilerGenerated]
	public bool IsUpdateModeSupported()
	{
		// Needs database to have been set by LoadDatabase or LoadUser; before that, this throws
		// NullReferenceException.
		return this.database.Server.ServerVersion.IsAtLeast2_4();
	}

	[CompilerGenerated]
	public bool IsReadOnlyDatabase()
	{
		return this.database.Server.ServerVersion.IsAtLeast2_6();
	}

	[CompilerGenerated]
	public bool IsDatabaseScoped()
	{
		return this.isDatabaseScoped;
	}

	[CompilerGenerated]
	public void SetIsDatabaseScoped(bool value)
	{
		this.isDatabaseScoped = value;
	}

	[CompilerGenerated]
	public string DatabaseName()
	{
		return this.databaseName;
	}

	[CompilerGenerated]
	public void SetDatabaseName(string value)
	{
		this.databaseName = value;
	}

	[CompilerGenerated]
	public string[] AllRoles()
	{
		return this.allRoles;
	}

	[CompilerGenerated]
	private void SetAllRoles(string[] value)
	{
		this.allRoles = value;
	}

	[CompilerGenerated]
	public string[] SelectedRoles()
	{
		return this.selectedRoles;
	}

	[CompilerGenerated]
	public void SetSelectedRoles(string[] value)
	{
		this.selectedRoles = value;
	}

	[CompilerGenerated]
	public string CustomData()
	{
		return this.customData;
	}

	[CompilerGenerated]
	public void SetCustomData(string value)
	{
		this.customData = value;
	}

	public UserEditorViewModel(IDatabaseSession2 workareaModel, IItemCollection2 dbExplorerTreeModel, ILogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (dbExplorerTreeModel == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workareaModel = workareaModel;
		this.explorerTree = dbExplorerTreeModel;
		this.errorDialog = errorDialog;
		List<string> list = new List<string>();
		RoleFlags[] array = RoleConverter.AllRoleFlags();
		for (int i = 0; i < array.Length; i++)
		{
			RoleFlags role = array[i];
			// flag_0 is left out of the offered names; CreateRoleSetUser starts from it before
			// OR-ing the selections.
			if (role != RoleFlags.flag_0)
			{
				list.Add(RoleConverter.RoleToString(role));
			}
		}
		this.SetAllRoles(list.ToArray());
	}

	public override void Pause()
	{
		try
		{
			if (this.database.Server.ServerVersion.IsAtLeast2_6())
			{
				// Servers that pass IsAtLeast2_6 are rejected here; the exception is logged below
				// and Stop is skipped.
				throw new InvalidOperationException();
			}
			UserBase parameters;
			if (this.database.Server.ServerVersion.IsAtLeast2_4())
			{
				parameters = this.CreateRoleSetUser();
			}
			else
			{
				parameters = this.CreateReadOnlyUser();
			}
			IFilterHandle savedUser;
			if (this.editedUser == null)
			{
				// A new user is created in database and the returned handle is selected; an edited
				// user keeps its existing handle.
				savedUser = this.workareaModel.CreateIndex(this.database, parameters);
			}
			else
			{
				this.workareaModel.UpdateIndex(this.editedUser, parameters);
				savedUser = this.editedUser;
			}
			this.explorerTree.SetItemSelected(savedUser, true);
			this.Stop();
		}
		catch (Exception value)
		{
			this.errorDialog.LogError(value);
		}
	}

	private UserBase CreateReadOnlyUser()
	{
		ReadOnlyUser readOnlyUser = new ReadOnlyUser(this.UserName());
		// The value from GetPasswordHash goes through SetUserName.
		readOnlyUser.SetUserName(this.GetPasswordHash());
		readOnlyUser.SetReadOnly(this.IsLocked());
		return readOnlyUser;
	}

	private UserBase CreateRoleSetUser()
	{
		RoleSetUser roleSetUser = new RoleSetUser(this.UserName());
		if (this.IsDatabaseScoped())
		{
			// A database-scoped user gets DatabaseName as its source and an empty string instead
			// of a password hash; otherwise the source is empty and the hash is set.
			roleSetUser.SetUserSource(this.DatabaseName());
			roleSetUser.SetUserName(string.Empty);
		}
		else
		{
			roleSetUser.SetUserSource(string.Empty);
			roleSetUser.SetUserName(this.GetPasswordHash());
		}
		RoleFlags roles = RoleFlags.flag_0;
		string[] array = this.SelectedRoles();
		// ORs every selected name into one flag set: two names give the union of their two flags,
		// and an empty selection leaves flag_0.
		for (int i = 0; i < array.Length; i++)
		{
			string key = array[i];
			RoleFlags role = RoleConverter.ParseRole(key);
			roles |= role;
		}
		roleSetUser.SetRoles(roles);
		// Empty or null text gives no custom data. Other text goes to BsonDocument.Parse, and a
		// parse failure on malformed JSON shows up as a logged error in Pause.
		roleSetUser.SetCustomData(string.IsNullOrEmpty(this.CustomData()) ? null : MongoDB.Bson.BsonDocument.Parse(this.CustomData()));
		return roleSetUser;
	}

	public void LoadDatabase(IMongoRepository database)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		this.database = database;
		// The default name comes from the database's Indexes list given the text "user".
		this.SetUserName(this.database.Indexes.MakeUniqueName("user", true));
		this.SetPassword(string.Empty);
		this.SetConfirmPassword(string.Empty);
		this.SetIsLocked(false);
		this.SetDatabaseName(string.Empty);
		this.SetSelectedRoles(new string[0]);
		this.SetCustomData(string.Empty);
		this.SetIsDatabaseScoped(false);
		this.Start();
	}

	public void LoadUser(IFilterHandle user)
	{
		if (user == null)
		{
			throw new ArgumentNullException("user");
		}
		this.editedUser = user;
		this.database = user.Owner();
		this.SetUserName(user.Title);
		// Both fields get the placeholder, so IsValid's match check passes and GetPasswordHash
		// keeps storedPasswordHash.
		this.SetPassword("БляЛяЛЯ");
		this.SetConfirmPassword("БляЛяЛЯ");
		switch (user.FilterExpression.UserType())
		{
		case ExistingUserKind.const_0:
		{
			ReadOnlyUser readOnlyUser = (ReadOnlyUser)user.FilterExpression;
			this.SetIsLocked(readOnlyUser.IsReadOnly());
			this.storedPasswordHash = readOnlyUser.GetUserName();
			break;
		}
		case ExistingUserKind.const_1:
		{
			RoleSetUser roleSetUser = (RoleSetUser)user.FilterExpression;
			this.SetDatabaseName(roleSetUser.GetUserSource());
			this.SetSelectedRoles(RoleConverter.RolesToStrings(roleSetUser.GetRoles()));
			// Scoped exactly when the stored source is not empty, the same rule CreateRoleSetUser
			// uses when writing it.
			this.SetIsDatabaseScoped(roleSetUser.GetUserSource() != string.Empty);
			if (roleSetUser.GetCustomData() != null)
			{
				// Stored as the document's ToString text, which CreateRoleSetUser parses back on
				// save.
				this.SetCustomData(roleSetUser.GetCustomData().ToString());
			}
			this.storedPasswordHash = roleSetUser.GetUserName();
			break;
		}
		case ExistingUserKind.const_2:
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		this.Start();
	}

	/// <summary>
	/// Example: on a server that passes IsUpdateModeSupported, a scoped user with DatabaseName
	/// "admin" is valid whatever the passwords. A scoped user with an empty DatabaseName fails both
	/// branches and is invalid.
	/// </summary>
	public bool IsValid()
	{
		if (this.IsUpdateModeSupported())
		{
			if (this.IsDatabaseScoped() && this.DatabaseName() != string.Empty)
			{
				return true;
			}
			return !this.IsDatabaseScoped() && this.UserName() != string.Empty && this.Password() != string.Empty && this.Password() == this.ConfirmPassword();
		}
		// Reached only when the first check fails; IsReadOnlyDatabase alone makes every input
		// valid.
		if (this.IsReadOnlyDatabase())
		{
			return true;
		}
		return this.UserName() != string.Empty && this.Password() != string.Empty && this.Password() == this.ConfirmPassword();
	}

	private string GetPasswordHash()
	{
		// Both conditions are needed: a new user who types the placeholder text still has it
		// hashed, since IsEditing is false.
		if (this.IsEditing() && this.Password() == "БляЛяЛЯ")
		{
			return this.storedPasswordHash;
		}
		return MongoUser.HashPassword(this.UserName(), this.Password());
	}
}
