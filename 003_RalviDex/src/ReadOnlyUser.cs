/*
 * A user entry whose name, read-only flag and password are written into a BSON user document under
 * "user", "readOnly" and "pwd". GetUserName and SetUserName read and write the password field,
 * which the constructor sets to an empty string.
 */
using MongoDB.Bson;

internal class ReadOnlyUser : UserBase
{
    #region fields
    private string _password;
    private bool _readOnly;
    #endregion
    public ReadOnlyUser(string userName) : base(userName)
    {
        this.SetUserName(string.Empty);
    }
    public override object Clone()
    {
        ReadOnlyUser databaseUser = new ReadOnlyUser(this.GetName());
        databaseUser.CopyFrom(this);
        return databaseUser;
    }
    internal override void WriteDocument(MongoDB.Bson.BsonDocument document)
    {
        // The indexer sets each key whether or not it is already present, so writing twice into
        // the same document leaves one value per key.
        document["user"] = this.GetName();
        document["readOnly"] = this.IsReadOnly();
        document["pwd"] = this.GetUserName();
    }
    public override bool IsEqualTo(NamedItem other)
    {
        ReadOnlyUser user = (ReadOnlyUser)other;
        // Two entries are equal when the base comparison holds and both the password value and the
        // read-only flag match. The cast throws if other is another user kind.
        return base.IsEqualTo(other) && this.GetUserName() == user.GetUserName() && this.IsReadOnly() == user.IsReadOnly();
    }
    public override void CopyFrom(NamedItem other)
    {
        base.CopyFrom(other);
        ReadOnlyUser user = (ReadOnlyUser)other;
        this.SetUserName(user.GetUserName());
        this.SetReadOnly(user.IsReadOnly());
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
    internal bool IsReadOnly()
    {
        return this._readOnly;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal void SetReadOnly(bool value)
    {
        this._readOnly = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal override ExistingUserKind UserType()
    {
        return ExistingUserKind.const_0;
    }
}
