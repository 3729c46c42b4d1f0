/*
 * Resolves a DML target into table and schema names on a NamedItem4, accepting only named table
 * references with at most a schema part and a table part.
 */
using Microsoft.SqlServer.TransactSql.ScriptDom;

internal static class TableTargetResolver
{
    internal static void ApplyTableTarget(TableReference target, NamedItem4 item)
    {
        //Currently supported only named table references
        var table = target as NamedTableReference;
        // Other reference kinds raise an exception that names their type and carries the fragment.
        if (!(target is NamedTableReference))
        {
            throw new ScriptParseException(StringLookup.GetString(-1399771722)
                + target.GetType().Name
                + StringLookup.GetString(-1399670158), target);
        }

        ResolveNames(table, out var tableName, out var schemaName);

        item.SetDescription(tableName);
        item.SetName(schemaName);
    }

    private static void ResolveNames(NamedTableReference table, out string tableName, out string schema)
    {
        // Three- or four-part names such as database.schema.table are rejected with the dotted
        // name.
        if (table.SchemaObject.Identifiers.Count > 2)
        {
            throw new ScriptParseException(StringLookup.GetString(-1399771695)
                + SqlNameHelper.ToDottedName(table.SchemaObject)
                + StringLookup.GetString(-1399670158), table.SchemaObject);
        }

        tableName = SqlNameHelper.IdentifierToString(table.SchemaObject.BaseIdentifier);
        // An unqualified name yields an empty schema, not null.
        schema = (table.SchemaObject.SchemaIdentifier != null)
            ? SqlNameHelper.IdentifierToString(table.SchemaObject.SchemaIdentifier)
            : string.Empty;
    }
}
