/*
 * Renders a user definition as a shell command to create, update or drop that user, with the
 * user's fields written into a BSON document and shown as JSON.
 */
using MongoDB.Bson;
using System;


partial class UserScriptBuilder
{
    internal string CreateUserScript(UserDefinition user, ScriptKind kind)
    {
        BsonConverter converter = new BsonConverter();
        switch (kind)
        {
            default:
                // Any other kind throws.
                throw new ArgumentOutOfRangeException("scriptType", kind, null);
            case ScriptKind.Create:
                {
                    // For create, the name sits inside the document as "user", ahead of the fields
                    // that WriteDocument adds.
                    BsonDocument bsonDocument = new BsonDocument { { "user", user.GetName() } };
                    user.WriteDocument(bsonDocument);
                    return string.Format("db.createUser({0})", converter.ToJson(bsonDocument));
                }
            case ScriptKind.Update:
                {
                    BsonDocument bsonDocument2 = new BsonDocument();
                    user.WriteDocument(bsonDocument2);
                    // Update and drop pass the name as a separate first argument through
                    // TextHelpers.IsExternalReference, so for update the document carries no name.
                    return string.Format("db.updateUser({0}, {1})", TextHelpers.IsExternalReference(user.GetName()), converter.ToJson(bsonDocument2));
                }
            case ScriptKind.Drop:
                return string.Format("db.dropUser({0})", TextHelpers.IsExternalReference(user.GetName()));
        }
    }
}
