/*
 * A user entry with either a password or a user source, a set of RoleFlags and optional custom
 * data. WriteDocument turns the flags into role name strings through RoleConverter. CopyFrom
 * copies the password, source, roles and custom data, deep-cloning the custom data so a clone
 * never shares that document with its source.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;

internal class RoleSetUser : UserBase
{
    #region fields
    private string _password;
    private string _userSource;
    private RoleFlags _roles;
    private MongoDB.Bson.BsonDocument _customData;
    #endregion

    public RoleSetUser(string userName)
      : base(userName)
    {
        // A new user has an empty password and source, flag_0 as its roles and null custom data.
        this.SetUserName(string.Empty);
        this.SetUserSource(string.Empty);
        this.SetRoles(RoleFlags.flag_0);
    }
    public override object Clone()
    {
        RoleSetUser user = new RoleSetUser(this.GetName());
        user.CopyFrom(this);
        return user;
    }

    internal override void WriteDocument(MongoDB.Bson.BsonDocument document)
    {
        // The three keys are removed first, so a document that is reused after switching between
        // password and source keeps only the one written now.
        document.Remove("pwd");
        document.Remove("userSource");
        document.Remove("roles");
        document["user"] = this.GetName();
        // Password and user source are exclusive: a non-empty password writes "pwd" only,
        // otherwise "userSource" is written, even if it is empty.
        if(this.GetUserName() != string.Empty)
        {
            document["pwd"] = this.GetUserName();
        }
        else
        {
            document["userSource"] = this.GetUserSource();
        }
        BsonArray bsonArray = new BsonArray();
        // With flag_0 the loop adds nothing, so "roles" is written as an empty array.
        foreach(string role in RoleConverter.RolesToStrings(this.GetRoles()))
        {
            bsonArray.Add(new BsonString(role));
        }
        document["roles"] = bsonArray;
    }

    public override bool IsEqualTo(NamedItem other)
    {
        RoleSetUser user = (RoleSetUser)other;
        // Roles compare as one flag value, and custom data compares by BsonDocument.Equals, with
        // two nulls counting as equal.
        return base.IsEqualTo(other) && this.GetUserName() == user.GetUserName() && this.GetUserSource() == user.GetUserSource() && this.GetRoles() == user.GetRoles() && (this.GetCustomData() == null && user.GetCustomData() == null || this.GetCustomData() != null && this.GetCustomData().Equals(user.GetCustomData()));
    }

    public override void CopyFrom(NamedItem other)
    {
        base.CopyFrom(other);
        RoleSetUser user = (RoleSetUser)other;
        this.SetUserName(user.GetUserName());
        this.SetUserSource(user.GetUserSource());
        this.SetRoles(user.GetRoles());
        if(user.GetCustomData() != null)
        {
            this.SetCustomData((MongoDB.Bson.BsonDocument)user.GetCustomData().DeepClone());
        }
        else
        {
            this.SetCustomData(null);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal string GetUserName()
    {
        return this._password;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetUserName(string value)
    {
        this._password = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal string GetUserSource()
    {
        return this._userSource;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetUserSource(string value)
    {
        this._userSource = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal RoleFlags GetRoles()
    {
        return this._roles;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetRoles(RoleFlags roles)
    {
        this._roles = roles;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal BsonDocument GetCustomData()
    {
        return this._customData;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetCustomData(BsonDocument value)
    {
        // Stores the document itself; only CopyFrom makes a deep copy.
        this._customData = value;
    }

    internal override ExistingUserKind UserType()
    {
        return ExistingUserKind.const_1;
    }
}
