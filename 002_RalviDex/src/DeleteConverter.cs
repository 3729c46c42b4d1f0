using System;
using Microsoft.SqlServer.TransactSql.ScriptDom;

/// <summary>
/// Turns a parsed DELETE into a request holding the target and the filter built from the WHERE
/// clause.
/// </summary>
internal static class DeleteConverter
{
    /// <summary>
    /// Convert the DeleteStatement to DELETE Request
    /// </summary>
    internal static NamedItem4 ConvertDelete(StatementInfo worker)
    {
        // The caller must pass a DELETE statement, or the cast throws InvalidCastException.
        var deleteStatement = (DeleteStatement)worker.GetStatement();

        var holder = new DocumentHolder();

        // Convert the Target
        TableTargetResolver.ApplyTableTarget((deleteStatement.DeleteSpecification as DataModificationSpecification)
            .Target, holder);

        // Convert the Where clause
        var whereConverter = new WhereClauseConverter(deleteStatement.DeleteSpecification.WhereClause);
        holder.SetDocument(whereConverter.ToBson());

        return holder;
    }
}
