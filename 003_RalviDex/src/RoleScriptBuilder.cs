/*
 * Turns a role into shell script text for create, update or drop. The role's own fields come from
 * AppendTo and are rendered as JSON by BsonConverter.
 */
using System;

using MongoDB.Bson;

internal class RoleScriptBuilder
{
	internal string BuildScript(RoleDefinition role, ScriptType scriptType)
	{
		var converter = new BsonConverter();
		switch (scriptType)
		{
			case ScriptType.const_0:
			{
				var document = new BsonDocument();
				// The create script puts the name inside the document. The update and drop scripts
				// instead pass it, through TextHelpers.IsExternalReference, as a separate first
				// argument.
				document["role"] = role.GetName();
				role.AppendTo(document);
				return string.Format("db.createRole({0})", converter.ToJson(document));
			}
			case ScriptType.const_1:
			{
				var document = new BsonDocument();
				role.AppendTo(document);
				return string.Format("db.updateRole({0}, {1})", TextHelpers.IsExternalReference(role.GetName()), converter.ToJson(document));
			}
			case ScriptType.const_2:
				return string.Format("db.dropRole({0})", TextHelpers.IsExternalReference(role.GetName()));
			default:
				throw new ArgumentOutOfRangeException("scriptType", scriptType, null);
		}
	}
}
