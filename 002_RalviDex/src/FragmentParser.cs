/*
 * Sends a statement to the translator for its kind (select, insert, delete or update) and throws
 * ScriptParseException for any other kind. When the statement's column is nonzero, a parse error
 * raised inside is rethrown with its position values combined with the statement's; when the
 * column is 0 the error propagates unchanged.
 */
using Microsoft.SqlServer.TransactSql.ScriptDom;

internal sealed class FragmentParser
{
    public NamedItem4 ParseFragment(StatementInfo statement)
    {
        try
        {
            StatementKind statementKind = statement.GetStatementKind();
            switch (statementKind)
            {
                case StatementKind.Select:
                    return SqlQueryTranslator.TranslateSelect(statement);
                case StatementKind.Insert:
                    return InsertStatementConverter.BuildInsertBatch(statement);
                case StatementKind.Delete:
                    return DeleteConverter.ConvertDelete(statement);
                case StatementKind.Update:
                    return UpdateStatementMapper.BuildUpdate(statement);
                default:
                    throw new ScriptParseException(StringLookup.GetString(-1399772094), statement.GetStatement());
            }
        }
        catch (ScriptParseException ex) when (statement.GetColumn() != 0U)
        {
            // If the inner error's line is nonzero its column passes through; otherwise the
            // statement's line is added, e.g. 3 plus 5 gives 8.
            throw new ScriptParseException(ex.Message, statement.GetOffset() + ex.GetOffset(), statement.GetLength() + ex.GetLine(), (ex.GetLine() != 0U) ? ex.GetColumn() : (statement.GetLine() + ex.GetColumn()));
        }
    }
}
