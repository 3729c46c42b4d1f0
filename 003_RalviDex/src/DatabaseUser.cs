/*
 * Represents a database user with a password, a list of roles, optional custom data and a
 * restrictions document, and writes it into a BSON user document. Clone builds a new instance from
 * the name and the write flag, then CopyFrom copies the password. It also copies each role into a
 * new DatabaseRole and clones both documents. IsEqualTo compares these same fields.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;

internal class DatabaseUser : UserBase
{
    #region fields
    private string _password;
    private MongoDB.Bson.BsonDocument _customData;
    private MongoDB.Bson.BsonDocument _restrictions;
    private readonly List<DatabaseRole> _roles;
    /// <summary>
    /// When true, WriteDocument leaves "pwd" out of the document even if a password is set.
    /// </summary>
    private readonly bool _writeWhole;
    #endregion

    #region constructors
    public DatabaseUser(string userName, bool writeWhole) :
      base(userName)
    {
        this._writeWhole = writeWhole;
        // A new user starts with an empty password, no roles, null custom data and an empty
        // restrictions document.
        this.SetPassword(string.Empty);
        this._roles = new List<DatabaseRole>();
        this._customData = null;
        this._restrictions = new MongoDB.Bson.BsonDocument();
    }
    #endregion

    public override object Clone()
    {
        DatabaseUser databaseUser = new DatabaseUser(this.GetName(), this._writeWhole);
        databaseUser.CopyFrom(this);
        return databaseUser;
    }
    internal override void WriteDocument(MongoDB.Bson.BsonDocument document)
    {
        // These keys are removed first, so a reused document keeps no leftover password,
        // "userSource" or custom data, and Add does not meet an existing "pwd".
        document.Remove("pwd");
        document.Remove("userSource");
        document.Remove("customData");
        // The password is written only when _writeWhole is false and the password is non-null, so
        // an empty password is still written as an empty "pwd" string.
        if(!this._writeWhole && this.GetPassword() != null)
        {
            document.Add("pwd", this.GetPassword());
        }
        if(this.GetCustomData() != null)
        {
            document.Set("customData", this.GetCustomData());
        }
        // "roles" is always replaced with an array built from the current list, so a user with no
        // roles writes an empty array.
        document.Set("roles", this.BuildRolesArray());
    }
    public override bool IsEqualTo(NamedItem other)
    {
        // The cast throws InvalidCastException if other is a different user kind.
        DatabaseUser user = (DatabaseUser)other;
        bool flag = base.IsEqualTo(other) && this.GetPassword() == user.GetPassword() && (this._customData == null && user._customData == null || this._customData != null && this._customData.Equals(user._customData)) && this._restrictions.Equals(user._restrictions);
        bool b = flag;
        if(flag)
        {
            // Roles compare pairwise by position, so two users holding the same roles in a
            // different order are not equal.
            b = this._roles.Count == user._roles.Count;
            for(int index = 0; b && index < this._roles.Count; ++index)
                b = this._roles[index].IsSameAs(user._roles[index]);
        }
        return b;
    }
    public override void CopyFrom(NamedItem other)
    {
        base.CopyFrom(other);
        DatabaseUser user = (DatabaseUser)other;
        this.SetPassword(user.GetPassword());
        this.SetRoles(user.GetRoles());
        // Null custom data stays null; otherwise it is cloned, like restrictions, so adding or
        // removing elements on the copy leaves the source's documents unchanged.
        this._customData = user._customData != null ? (BsonDocument)user._customData.Clone() : null;
        this._restrictions = (BsonDocument)user._restrictions.Clone();
    }
    private BsonValue BuildRolesArray()
    {
        BsonArray bsonArray = new BsonArray();
        foreach(DatabaseRole role in this.GetRoles())
        {
            BsonDocument bsonDocument = new BsonDocument();
            // Each role becomes a {"role", "db"} document, kept in list order.
            bsonDocument.Add("role", role.DbRole);
            bsonDocument.Add("db", role.Database);
            bsonArray.Add(bsonDocument);
        }
        return bsonArray;
    }
    internal string GetPassword()
    {
        return this._password;
    }
    internal void SetPassword(string value)
    {
        this._password = value;
    }
    internal List<DatabaseRole> GetRoles()
    {
        return this._roles;
    }
    internal void SetRoles(List<DatabaseRole> value)
    {
        // The list is cleared and refilled with a new DatabaseRole built from each entry, so the
        // user never holds the caller's role objects.
        this._roles.Clear();
        foreach(DatabaseRole role in value)
        {
            this._roles.Add(new DatabaseRole(role));
        }
    }
    internal BsonDocument GetCustomData()
    {
        return this._customData;
    }
    internal void SetCustomData(BsonDocument value)
    {
        // Stores the given document itself, unlike SetRestrictions, which keeps a clone.
        this._customData = value;
    }
    internal BsonDocument GetRestrictions()
    {
        return this._restrictions;
    }
    internal void SetRestrictions(BsonDocument value)
    {
        this._restrictions = (BsonDocument)value.Clone();
    }

    internal override ExistingUserKind UserType()
    {
        return ExistingUserKind.const_2;
    }
}
