/*
 * Names a role by database and role name. Instances come from Create, which rejects null names, or
 * from the copy constructor. Once built, their values cannot change from outside the class.
 */
using System;

internal class RoleReference
{
	private string database;

	private string role;

	#region Constructor

	private RoleReference()
	{
		this.SetDatabase(string.Empty);
		this.SetRole(string.Empty);
	}

	internal RoleReference(RoleReference source)
	{
		this.SetDatabase(source.GetDatabase());
		this.SetRole(source.GetRole());
	}

	#endregion Constructor

	#region Methods

	internal static RoleReference Create(string database, string role)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		if (role == null)
		{
			throw new ArgumentNullException("dbRole");
		}
		var reference = new RoleReference();
		reference.SetDatabase(database);
		reference.SetRole(role);
		return reference;
	}

	internal bool IsSameAs(RoleReference other)
	{
		// Both parts are compared with string ==, which is ordinal and case-sensitive, so "Admin"
		// and "admin" differ. The other reference must not be null.
		return this.GetDatabase() == other.GetDatabase() && this.GetRole() == other.GetRole();
	}

	#endregion Methods

	#region Properties

	public string GetDatabase()
	{
		return this.database;
	}

	private void SetDatabase(string database)
	{
		this.database = database;
	}

	public string GetRole()
	{
		return this.role;
	}

	private void SetRole(string role)
	{
		this.role = role;
	}

	#endregion Properties
}
