/*
 * Reads the user-defined roles of a database into RoleDefinition objects. GetRelations checks the
 * server version first. LoadRoles then runs rolesInfo with privileges shown and skips built-in
 * roles. It converts each remaining role's inherited roles and privileges into RoleReference and
 * Privilege objects.
 */
using System;
using System.Collections.Generic;

using MongoDB.Bson;

internal class RoleLoader : IRelationSource
{
	private readonly IDatabase database;

	#region Constructor

	internal RoleLoader(IDatabase database)
	{
		if (database == null)
		{
			throw new System.ArgumentNullException("databaseEngine");
		}
		this.database = database;
	}

	#endregion Constructor

	/// <summary>
	/// When the version check IsAtLeast2_6 fails, no command is sent and an empty list is returned.
	/// </summary>
	public IEnumerable<RoleDefinition> GetRelations()
	{
		var roles = new List<RoleDefinition>();
        if (this.database.ServerVersion().IsAtLeast2_6())
		{
            LoadRoles(roles);
		}
		return roles;
	}

	private void LoadRoles(ICollection<RoleDefinition> roles)
	{
        var command = new MongoDB.Driver.CommandDocument { { "rolesInfo", 1 }, { "showPrivileges", true } };
		// A reply without a "roles" array, or with something other than an array there, throws
		// here.
		var roleArray = this.database.ExecuteCommand(command).AsBsonDocument["roles"].AsBsonArray;

		foreach (BsonDocument roleDocument in roleArray)
		{
			var roleName = roleDocument["role"].AsString;
			var roleDatabase = roleDocument["db"].AsString;

			if (roleDocument["isBuiltin"].AsBoolean)
			{
				continue;
			}

			var role = new RoleDefinition(roleName);

			foreach (BsonValue inheritedRole in roleDocument["roles"].AsBsonArray)
			{
				// Entries that are neither documents nor strings keep an empty database and name.
				var database = string.Empty;
				var name = string.Empty;

				switch (inheritedRole.BsonType)
				{
					case BsonType.Document:
						var bsonDocument = inheritedRole.AsBsonDocument;
						database = bsonDocument["db"].AsString;
						name = bsonDocument["role"].AsString;
						break;
					case BsonType.String:
						name = inheritedRole.AsString;
						// A bare string names a role in the same database as the role being read.
						database = roleDatabase;
						break;
				}

				role.GetRoles().Add(RoleReference.Create(database, name));
			}

			foreach (BsonDocument privilegeDocument in roleDocument["privileges"].AsBsonArray)
			{
				var resource = privilegeDocument["resource"].AsBsonDocument;
				Privilege privilege = null;
				var count = resource.ElementCount;
				// Two fields, for example { db: "sales", collection: "orders" }, make a collection
				// resource. One field means cluster or anyResource. Any other count leaves
				// privilege null.
				if (count != 1)
				{
					if (count == 2)
					{
						privilege = Privilege.CollectionResource(resource["db"].AsString, resource["collection"].AsString);
					}
				}
				else
				{
					BsonValue value;
					if (resource.TryGetValue("cluster", out value))
					{
						privilege = Privilege.ClusterResource();
					}
					else if (resource.TryGetValue("anyResource", out value))
					{
						privilege = Privilege.AnyResource();
					}
				}
				if (privilege != null)
				{
					foreach (BsonValue action in privilegeDocument["actions"].AsBsonArray)
					{
						privilege.GetActions().Add(action.AsString);
					}
				}
				// A privilege left null skips the action loop but is still added to the role's
				// list.
				role.GetPrivileges().Add(privilege);
			}

			roles.Add(role);
		}
	}
}
