/*
 * Turns the ORDER BY clause of a parsed T-SQL query into a MongoDB sort document that maps each
 * column name to 1 or -1. Only column references are accepted. Ordering by a literal or by any
 * other expression throws ScriptParseException, which carries the offending fragment.
 */
using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using MongoDB.Bson;

internal sealed class SortSpecBuilder
{
    private readonly QuerySpecification m_QuerySpecification;

    public SortSpecBuilder(QuerySpecification querySpecification)
    {
        m_QuerySpecification = querySpecification ?? throw new ArgumentNullException("querySpecification");
    }

    internal BsonDocument ToSortDocument()
    {
        // With no ORDER BY the result is null, the same as when the clause produces no elements.
        if (m_QuerySpecification.OrderByClause == null) { return null; }

        var bsonDocument = new BsonDocument();

        foreach (ExpressionWithSortOrder element in m_QuerySpecification.OrderByClause.OrderByElements)
        {
            // Only an explicit DESC gives -1, while ASC and an unspecified order both give 1. So
            // "ORDER BY a DESC, b" becomes { a: -1, b: 1 }.
            int ascDesc = (element.SortOrder == Microsoft.SqlServer.TransactSql.ScriptDom.SortOrder.Descending) ? -1 : 1;
            string fieldName = GetFieldNameFromScalarExpression(element.Expression);

            bsonDocument.Add(fieldName, ascDesc);
        }

        return (bsonDocument.ElementCount == 0) ? null : bsonDocument;
    }

    private static string GetFieldNameFromScalarExpression(ScalarExpression expr)
    {
        switch (expr)
        {
            case ColumnReferenceExpression cre:
                // The parts of the multi-part identifier are joined by SqlNameHelper into a single
                // field name.
                return SqlNameHelper.JoinIdentifiersSkippingMatch(cre.MultiPartIdentifier, string.Empty);
            case Literal l:
                throw new ScriptParseException(@"Can't order by """ + l.Value + ".", l);
            default:
                throw new ScriptParseException("Don't know what to do with " + expr.GetType().Name + ".", expr);
        }
    }
}
