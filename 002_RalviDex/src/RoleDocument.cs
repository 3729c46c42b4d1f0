/*
 * Holds a role as a list of privilege criteria and a list of role names grouped by database, and
 * writes both into a BSON document. Clone and CopyFrom rebuild each privilege and each
 * per-database set as new objects, so a clone can be edited without changing its source. AddRole
 * and AddDatabaseRoles merge into the set whose name matches the database, and create a set only
 * when none matches.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class RoleDocument : EntityBase, System.ICloneable
{
    private System.Collections.Generic.List<SearchCriteria> privileges;
    private readonly System.Collections.Generic.List<NamedStringSet> roles;

    internal RoleDocument(string name) : base(name)
    {
        this.SetPrivileges(new System.Collections.Generic.List<SearchCriteria>());
        this.roles = new System.Collections.Generic.List<NamedStringSet>();
    }

    public object Clone()
    {
        var clone = new RoleDocument(this.GetName());
        clone.CopyFrom(this);
        return clone;
    }

    public override bool IsEqualTo(EntityBase other)
    {
        // The cast throws InvalidCastException when other is not a RoleDocument. Privileges and
        // roles must match in the same order, element by element.
        var dbRolesColInstance = (RoleDocument) other;
        return base.IsEqualTo(other) &&
               SequenceEquality.SequenceEquals(this.GetPrivileges(), dbRolesColInstance.GetPrivileges(), (a, b) => a.IsSameAs(b)) &&
               SequenceEquality.SequenceEquals(this.roles, dbRolesColInstance.GetRoles(), (a, b) => a.IsSameAs(b));
    }

    public override void CopyFrom(EntityBase a)
    {
        var dbRolesColInstance = (RoleDocument) a;
        base.CopyFrom(a);
        // Clearing first makes CopyFrom replace the list rather than append to it. Each privilege
        // is rebuilt through the SearchCriteria copy constructor.
        this.GetPrivileges().Clear();
        foreach (var dbRolesItem in dbRolesColInstance.GetPrivileges())
        {
            this.GetPrivileges().Add(new SearchCriteria(dbRolesItem));
        }

        // SetRoles copies each set, so after this call neither list holds objects shared with the
        // source.
        this.SetRoles(dbRolesColInstance.GetRoles());
    }

    internal void AddRole(string db, string role)
    {
        // Lookup is by exact database name. AddUnique keeps a role that is already present from
        // being stored twice in that set.
        var existingDb = this.roles.Find(d => d.Name() == db);
        if (existingDb == null)
        {
            existingDb = new NamedStringSet(db, role);
            this.roles.Add(existingDb);
        }
        else
        {
            existingDb.AddUnique(role);
        }
    }

    internal void AddDatabaseRoles(string db, System.Collections.Generic.IEnumerable<string> roles)
    {
        var copyOfDbParam = db;
        var findResult = this.roles.Find(d => d.Name() == copyOfDbParam);
        if (findResult == null)
        {
            findResult = new NamedStringSet(copyOfDbParam, roles);
            this.roles.Add(findResult);
        }
        else
        {
            findResult.AddAllUnique(roles);
        }
    }

    /// <summary>
    /// Adds exactly two fields to the given document: the privileges array and the flattened roles
    /// array.
    /// </summary>
    internal void WriteTo(MongoDB.Bson.BsonDocument bd)
    {
        bd.Add(StringLookup.GetString(-1399448515), this.BuildPrivilegesArray());
        bd.Add(StringLookup.GetString(-1399448551), this.BuildRolesArray());
    }

    private MongoDB.Bson.BsonArray BuildPrivilegesArray()
    {
        var privileges = new MongoDB.Bson.BsonArray();
        foreach (var privilege in this.GetPrivileges())
        {
            var resource = new MongoDB.Bson.BsonDocument();
            // The resource shape depends on the mode. A database privilege carries two string
            // fields, while cluster and any-resource privileges each carry a single true flag. Any
            // other mode throws.
            switch (privilege.GetMode())
            {
                case PrivilegeKind.Database:
                    resource.Add(StringLookup.GetString(-1399603046), privilege.GetFieldName());
                    resource.Add(StringLookup.GetString(-1399394434), privilege.GetFieldValue());
                    break;
                case PrivilegeKind.Cluster:
                    resource.Add(StringLookup.GetString(-1399448483), true);
                    break;
                case PrivilegeKind.AnyResource:
                    resource.Add(StringLookup.GetString(-1399448477), true);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            var actions = new MongoDB.Bson.BsonArray(privilege.GetTags());
            var privilegeItem = new MongoDB.Bson.BsonDocument
            {
                {StringLookup.GetString(-1399448498), resource}, {StringLookup.GetString(-1399448451), actions}
            };
            privileges.Add(privilegeItem);
        }

        return privileges;
    }

    private MongoDB.Bson.BsonValue BuildRolesArray()
    {
        var array = new MongoDB.Bson.BsonArray();
        // Flattens the grouping. A set named db1 holding r1 and r2 yields two entries, each
        // pairing its role with db1, and a set with no items yields none.
        foreach (var dbRole in this.roles)
        {
            foreach (var role in dbRole.Items())
            {
                array.Add(new MongoDB.Bson.BsonDocument
                {
                    {StringLookup.GetString(-1399657190), role}, {StringLookup.GetString(-1399603046), dbRole.Name()}
                });
            }
        }

        return array;
    }

    /// <summary>
    /// Returns the live list, not a copy, and the editor adds and removes privileges through it
    /// directly.
    /// </summary>
    internal System.Collections.Generic.List<SearchCriteria> GetPrivileges()
    {
        return this.privileges;
    }

    private void SetPrivileges(System.Collections.Generic.List<SearchCriteria> a)
    {
        this.privileges = a;
    }

    internal System.Collections.Generic.IReadOnlyList<NamedStringSet> GetRoles()
    {
        return this.roles;
    }

    /// <summary>
    /// Replaces the contents with copies of the given sets. The readonly list object itself is
    /// kept.
    /// </summary>
    internal void SetRoles(System.Collections.Generic.IReadOnlyList<NamedStringSet> a)
    {
        this.roles.Clear();
        foreach (var role in a)
        {
            this.roles.Add(new NamedStringSet(role));
        }
    }
}
