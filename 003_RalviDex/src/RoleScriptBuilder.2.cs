/*
 * Turns a role into a shell script string for creating, updating or dropping it.
 */
using MongoDB.Bson;
using System;

internal class RoleScriptBuilder
{
    internal string BuildScript(DatabaseRef role, ScriptType scriptType)
    {
        BsonConverter converter = new BsonConverter();
        switch (scriptType)
        {
            case ScriptType.Create:
            {
                // For Create, the role name is written first. AddToDocument then adds the role's
                // other fields into the same document, which is rendered as JSON.
                BsonDocument document = new BsonDocument {
                    { 
                        "role",
                        role.GetName()
                    }
                };
                role.AddToDocument(document);
                return string.Format("db.createRole({0})", converter.ToJson(document));
            }
            case ScriptType.Update:
            {
                BsonDocument updateDocument = new BsonDocument();
                role.AddToDocument(updateDocument);
                // Update leaves the name out of the document. It passes the name as the first
                // argument instead, in the form TextHelpers.IsExternalReference returns.
                return string.Format("db.updateRole({0}, {1})", TextHelpers.IsExternalReference(role.GetName()), converter.ToJson(updateDocument));
            }
            case ScriptType.Drop:
                return string.Format("db.dropRole({0})", TextHelpers.IsExternalReference(role.GetName()));
        }
        // Any other ScriptType value throws.
        throw new ArgumentOutOfRangeException("scriptType", scriptType, null);
    }
}
