/*
 * Turns a parsed T-SQL INSERT statement into a QueryBatch holding one BSON document per row. The
 * table target is applied first, then the column list fills the batch's names. Each VALUES row
 * then becomes a document whose fields pair those names with the row's values by position.
 */
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson;

internal static class InsertStatementConverter
{
    internal static NamedItem4 BuildInsertBatch(StatementInfo statement)
    {
        InsertStatement insertStatement = (InsertStatement)statement.GetStatement();
        QueryBatch context = new QueryBatch();
        TableTargetResolver.ApplyTableTarget(insertStatement.InsertSpecification.Target, context);
        // Columns must be read before rows, because both the row-length check and the field names
        // depend on the names list.
        InsertStatementConverter.ReadColumns(insertStatement.InsertSpecification, context);
        InsertStatementConverter.ReadRows(insertStatement.InsertSpecification, context);
        return context;
    }

    private static void ReadColumns(InsertSpecification specification, QueryBatch context)
    {
        // Each name is joined from the column's multi-part identifier using the description that
        // the table target set earlier.
        foreach (ColumnReferenceExpression column in specification.Columns)
            context.GetNames().Add(SqlNameHelper.JoinIdentifiersSkippingMatch(column.MultiPartIdentifier, context.GetDescription()));
    }

    private static void ReadRows(InsertSpecification specification, QueryBatch context)
    {
        // Only a VALUES source is accepted; any other source kind throws with its own node
        // attached for location.
        if (!(specification.InsertSource is ValuesInsertSource insertSource))
            throw new ScriptParseException(StringLookup.GetString(-1399773118) + specification.InsertSource.GetType().Name + StringLookup.GetString(-1399669951), specification.InsertSource);
        foreach (RowValue rowValue in insertSource.RowValues)
        {
            // With columns (a, b, c), a row of two values throws. An INSERT with no column list
            // leaves names empty, so any row that has values fails here.
            if (rowValue.ColumnValues.Count != context.GetNames().Count)
                throw new ScriptParseException($"{context.GetNames().Count}{StringLookup.GetString(-1399773086)}{rowValue.ColumnValues.Count}{StringLookup.GetString(-1399772799)}", rowValue);
            BsonDocument document = new BsonDocument();
            for (int index = 0; index < context.GetNames().Count; ++index)
                document.Add(context.GetNames()[index], ScalarExpressionExtensions.ToBsonValue(rowValue.ColumnValues[index]));
            context.GetDocuments().Add(document);
        }
    }
}
