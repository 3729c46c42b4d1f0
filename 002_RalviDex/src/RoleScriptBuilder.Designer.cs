using System;

internal sealed class RoleScriptBuilder2
{
    public RoleScriptBuilder2()
    {
        // No-op
    }

    internal string BuildCommand(RoleDocument table, PageWriteMode lineType)
    {
        var converter = new BsonConverter();

        switch (lineType)
        {
            case PageWriteMode.Create:

                var createDocument = new MongoDB.Bson.BsonDocument()
                {
                    [StringLookup.GetString(-1399657190)] = (MongoDB.Bson.BsonValue)table.GetName(),
                };

                table.WriteTo(createDocument);
            
                return StringLookup.GetString(-1399448415) + converter.ToJson(createDocument) + StringLookup.GetString(-1399669886);

            case PageWriteMode.Update:

                var updateDocument = new MongoDB.Bson.BsonDocument();

                table.WriteTo(updateDocument);

                return $"{StringLookup.GetString(-1399448386)}{TextEscaper.NormalizeName(table.GetName())}{StringLookup.GetString(-1399670167)}{converter.ToJson(updateDocument)}{StringLookup.GetString(-1399669886)}";

            case PageWriteMode.Drop:

                return StringLookup.GetString(-1399448373) + TextEscaper.NormalizeName(table.GetName()) + StringLookup.GetString(-1399669886);

            default:

                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399448346), (object)lineType, null);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
}
