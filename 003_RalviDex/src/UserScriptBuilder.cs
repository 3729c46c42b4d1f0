/*
 * Produces MongoDB shell commands that create, update or drop a user described by a UserBase.
 */
using MongoDB.Bson;

// Builds scripts for generate user by object
internal partial class UserScriptBuilder
{
    /// <summary>
    /// Create puts the name under "user" before WriteDocument adds the other fields, so the name
    /// comes first in the JSON. Update sends the fields without the name, which goes in the first
    /// argument instead. Any other kind throws ArgumentOutOfRangeException.
    /// </summary>
    internal string BuildScript(UserBase user, ScriptKind scriptType)
    {
        var converter = new BsonConverter();
        switch (scriptType)
        {
            case ScriptKind.Create:
                var userDoc = new BsonDocument();
                userDoc["user"] = user.GetName();
                user.WriteDocument(userDoc);

                return string.Format("db.createUser({0})", converter.ToJson(userDoc));
            case ScriptKind.Update:
                var updateDoc = new BsonDocument();
                user.WriteDocument(updateDoc);
                return string.Format("db.updateUser({0}, {1})", TextHelpers.IsExternalReference(user.GetName()), converter.ToJson(updateDoc));
            case ScriptKind.Drop:
                return string.Format("db.dropUser({0})", TextHelpers.IsExternalReference(user.GetName()));
            default:
                throw new System.ArgumentOutOfRangeException("scriptType", scriptType, null);
        }
    }
}
