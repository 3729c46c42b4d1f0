/*
 * Lists a database's users, choosing one loader by server version. Version 2.6 and later use the
 * usersInfo command; 2.4 reads system.users with role-name arrays; anything older reads
 * system.users with the readOnly flag. Each loader builds a different UserDefinition subtype and
 * appends it to the shared list that GetAll returns.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal class UserLister2 : IOwnedProvider
{
    private readonly IDatabaseEngine databaseEngine;

    internal UserLister2(IDatabaseEngine databaseEngine)
    {
        if (databaseEngine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        this.databaseEngine = databaseEngine;
    }

    public IEnumerable<UserDefinition> GetAll()
    {
        List<UserDefinition> list = new List<UserDefinition>();
        // Only the highest matching version branch runs, so a 3.x server never reads system.users
        // here.
        if (databaseEngine.Version.IsAtLeast2_6())
        {
            LoadFromUsersInfo(list);
        }
        else if (databaseEngine.Version.IsAtLeast2_4())
        {
            LoadRoleFlagUsers(list);
        }
        else
        {
            LoadReadOnlyUsers(list);
        }
        return list;
    }

    private void LoadReadOnlyUsers(ICollection<UserDefinition> users)
    {
        // user and pwd are read through the indexer, so a document missing either one throws;
        // readOnly is optional.
        foreach (BsonDocument document in databaseEngine.GetCollection("system.users").FindAll())
        {
            RalviDex.Class.ReadOnlyUser user = new RalviDex.Class.ReadOnlyUser(document["user"].AsString);
            user.SetPassword(document["pwd"].AsString);
            BsonElement readOnly;
            if (document.TryGetElement("readOnly", out readOnly))
            {
                user.SetReadOnly(readOnly.Value.AsBoolean);
            }
            users.Add(user);
        }
    }

    private void LoadRoleFlagUsers(ICollection<UserDefinition> users)
    {
        foreach (BsonDocument document in databaseEngine.GetCollection("system.users").FindAll())
        {
            RoleFlagUser user = new RoleFlagUser(document["user"].AsString);
            BsonElement userSource;
            if (document.TryGetElement("userSource", out userSource))
            {
                user.SetUserSource(userSource.Value.AsString);
            }
            BsonElement password;
            if (document.TryGetElement("pwd", out password))
            {
                user.SetPassword(password.Value.AsString);
            }
            BsonElement roles;
            if (document.TryGetElement("roles", out roles))
            {
                // Each role name is mapped to a flag and OR-ed into the existing flags, so a user
                // with two roles ends up with both flags set. A non-string role throws in
                // AsString.
                foreach (BsonValue role in roles.Value.AsBsonArray)
                {
                    RoleFlag flag = RoleNameMapper.ParseRole(role.AsString);
                    user.SetRoleFlags(user.GetRoleFlags() | flag);
                }
            }
            BsonElement otherDbRoles;
            if (document.TryGetElement("otherDBRoles", out otherDbRoles))
            {
                // otherDBRoles is stored whole as the user's custom data.
                user.SetCustomData(otherDbRoles.Value.AsBsonDocument);
            }
            users.Add(user);
        }
    }

    private void LoadFromUsersInfo(ICollection<UserDefinition> users)
    {
        BsonDocument bsonDocument = new BsonDocument
        {
            {
                "usersInfo",
                (BsonValue)1
            }
        };
        // Runs { usersInfo: 1 } against the current database and walks the returned users array.
        BsonArray userArray = (BsonArray)databaseEngine.RunDocumentCommand(bsonDocument)["users"];
        foreach (BsonDocument document in userArray)
        {
            RoleListUser user = new RoleListUser(document["user"].AsString, TextHelpers.IsExternalMarker(databaseEngine.DatabaseName));
            BsonValue customData;
            // A missing customData is set explicitly to null instead of being left unset.
            if (document.TryGetValue("customData", out customData))
            {
                user.SetCustomData(customData.ToBsonDocument());
            }
            else
            {
                user.SetCustomData(null);
            }
            BsonElement roles;
            if (document.TryGetElement("roles", out roles))
            {
                foreach (BsonValue role in roles.Value.AsBsonArray)
                {
                    BsonType roleType = role.BsonType;
                    // Roles arrive either as { role, db } documents or as bare names. A bare name
                    // is bound to the current database, and any other BSON type is ignored.
                    switch (roleType)
                    {
                        case BsonType.Document:
                            BsonDocument roleDocument = role.AsBsonDocument;
                            string roleName = roleDocument["role"].AsString;
                            string databaseName = roleDocument["db"].AsString;
                            user.GetRoles().Add(new DatabaseRole(databaseName, roleName));
                            break;
                        case BsonType.String:
                            user.GetRoles().Add(new DatabaseRole(databaseEngine.DatabaseName, role.AsString));
                            break;
                    }
                }
            }
            users.Add(user);
        }
    }
}
