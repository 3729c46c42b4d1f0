/*
 * Models a database-level entity that carries privilege and role lists. It supports ordered
 * comparison and copying, and it writes both lists into a BSON document as "privileges" and
 * "roles" arrays. Clone builds a fresh instance by name and then calls CopyFrom. CopyFrom fills
 * the new lists with newly constructed element objects, so the clone's lists do not hold the
 * source's element instances.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

public class DatabaseRef : EntityBase, ICloneable
{
	/// <summary>
	/// Both lists start empty, so comparison, copying and serialization on a fresh instance work on
	/// empty lists rather than null.
	/// </summary>
	internal DatabaseRef(string name) : base(name)
	{
		SetPrivileges(new List<ResourcePrivilege>());
		SetRoles(new List<DatabaseRole2>());
	}

	public object Clone()
	{
		DatabaseRef copy = new DatabaseRef(GetName());
		copy.CopyFrom(this);
		return copy;
	}

	/// <summary>
	/// Lists are compared position by position, so the same items in a different order count as
	/// unequal. Roles are checked only when the base fields and privileges already matched. The
	/// cast throws InvalidCastException if other is not a DatabaseRef.
	/// </summary>
	public override bool IsEqualTo(EntityBase other)
	{
		DatabaseRef otherRef = (DatabaseRef)other;
		bool result;
		if (result = base.IsEqualTo(other))
		{
			result = (GetPrivileges().Count == otherRef.GetPrivileges().Count);
			int i = 0;
			while (result && i < GetPrivileges().Count)
			{
				if (!GetPrivileges()[i].IsSameAs(otherRef.GetPrivileges()[i]))
				{
					result = false;
				}
				i++;
			}
		}
		if (result)
		{
			result = (GetRoles().Count == otherRef.GetRoles().Count);
			int j = 0;
			while (result && j < GetRoles().Count)
			{
				if (!GetRoles()[j].IsSameAs(otherRef.GetRoles()[j]))
				{
					result = false;
				}
				j++;
			}
		}
		return result;
	}

	/// <summary>
	/// This instance's lists are cleared before being refilled, so existing entries are discarded
	/// rather than merged.
	/// </summary>
	public override void CopyFrom(EntityBase other)
	{
		DatabaseRef otherRef = (DatabaseRef)other;
		base.CopyFrom(other);
		GetPrivileges().Clear();
		using (List<ResourcePrivilege>.Enumerator enumerator = otherRef.GetPrivileges().GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				ResourcePrivilege privilege = enumerator.Current;
				GetPrivileges().Add(new ResourcePrivilege(privilege));
			}
		}
		GetRoles().Clear();
		using (List<DatabaseRole2>.Enumerator enumerator2 = otherRef.GetRoles().GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				DatabaseRole2 role = enumerator2.Current;
				GetRoles().Add(new DatabaseRole2(role));
			}
		}
	}

	internal void AddToDocument(BsonDocument document)
	{
		document.Add("privileges", BuildPrivileges());
		document.Add("roles", BuildRoles());
	}

	/// <summary>
	/// Each privilege becomes {resource: ..., actions: [...]}. The resource is {db, collection} for
	/// a database scope, {cluster: true} or {anyResource: true}, and any other resource kind throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	private BsonArray BuildPrivileges()
	{
		BsonArray bsonArray = new BsonArray();
		foreach (ResourcePrivilege privilege in GetPrivileges())
		{
			BsonDocument bsonDocument = new BsonDocument();
			PrivilegeResource resourceType = privilege.ResourceType();
			switch (resourceType)
			{
			case PrivilegeResource.Database:
				bsonDocument.Add("db", privilege.Database());
				bsonDocument.Add("collection", privilege.Collection());
				break;
			case PrivilegeResource.Cluster:
				bsonDocument.Add("cluster", true);
				break;
			case PrivilegeResource.AnyResource:
				bsonDocument.Add("anyResource", true);
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
			BsonArray bsonArray2 = new BsonArray(privilege.Actions());
			BsonDocument bsonDocument2 = new BsonDocument
			{
				{
					"resource",
					bsonDocument
				},
				{
					"actions",
					bsonArray2
				}
			};
			bsonArray.Add(bsonDocument2);
		}
		return bsonArray;
	}

	/// <summary>
	/// Each role becomes {role: name, db: database}, in list order.
	/// </summary>
	private BsonValue BuildRoles()
	{
		BsonArray bsonArray = new BsonArray();
		foreach (DatabaseRole2 role in GetRoles())
		{
			BsonDocument item = new BsonDocument
			{
				{
					"role",
					role.RoleName()
				},
				{
					"db",
					role.Database()
				}
			};
			bsonArray.Add(item);
		}
		return bsonArray;
	}

	internal List<ResourcePrivilege> GetPrivileges()
	{
		return privileges;
	}

	private void SetPrivileges(List<ResourcePrivilege> value)
	{
		privileges = value;
	}

	internal List<DatabaseRole2> GetRoles()
	{
		return roles;
	}

	private void SetRoles(List<DatabaseRole2> value)
	{
		roles = value;
	}

	private List<ResourcePrivilege> privileges;

	private List<DatabaseRole2> roles;
}
