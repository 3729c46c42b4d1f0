/*
 * Parses T-SQL text into StatementInfo records whose positions are shifted into the enclosing
 * script. Whole scripts parse from origin zero. Lookup by offset or by line first splits the
 * script into segments, picks the matching segment, parses only that segment and returns its first
 * statement.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

sealed class SqlStatementParser
{
    public SqlStatementParser()
    {
    }

    public System.Collections.Generic.List<StatementInfo> ParseStatements(string multiQuery)
    {
        return ParseStatementsAt(multiQuery, 0, 0, 0);
    }

    public StatementInfo FindStatementAtOffset(string script, int position)
    {
        var batch = new SegmentSplitter()
            .Split(script)
            .FirstOrDefault(x => position >= x.GetStartOffset() && position < (x.GetStartOffset() + x.GetTokenText().Length));

        if (batch == null) return null;

        // Only the segment's first statement is returned; a segment that yields no statements
        // makes the [0] index throw.
        return ParseStatementsAt(batch.GetTokenText(), batch.GetStartOffset(), batch.GetEndOffset(), batch.GetStartLine())[0];
    }

    public StatementInfo FindStatementAtLine(string script, int line)
    {
        var batch = new SegmentSplitter()
            .Split(script)
            .FirstOrDefault(x => line >= x.GetEndOffset() && line <= x.GetStartColumn());

        if (batch == null) return null;

        return ParseStatementsAt(batch.GetTokenText(), batch.GetStartOffset(), batch.GetEndOffset(), batch.GetStartLine())[0];
    }

    public System.Collections.Generic.List<StatementInfo> ParseStatementsAt(string sqlScript, int offset, int lineNo, int col)
    {
        System.IO.StringReader sr = new System.IO.StringReader(sqlScript);
        try
        {
            StatementInfo statementInfo = null;
            TSqlParser parser = new TSql160Parser(true, SqlEngineType.Standalone);
            var parsedScript = parser.ParseStatementList(sr, out var currentDomErrors);

            // Any parse error aborts the whole text: the first error is rethrown with the caller's
            // offset, line and column applied.
            if (currentDomErrors.Count != 0)
            {
                throw SqlScriptException.FromParseError(currentDomErrors[0], offset, lineNo, col);
            }

            var batchList = new System.Collections.Generic.List<StatementInfo>(parsedScript.Statements.Count);
            foreach (var statement in parsedScript.Statements)
            {
                statementInfo = new StatementInfo(statement, sqlScript.Substring(statement.StartOffset, statement.FragmentLength));
                statementInfo.SetOffset(offset + statement.StartOffset);
                statementInfo.SetLength(lineNo + statement.StartLine - 1);
                statementInfo.SetLine(statement.StartColumn - 1);
                // Only statements on the first parsed line share the segment's starting column, so
                // col is added only there. For example, col 3 and StartColumn 4 give 3 + 3 = 6.
                if (statement.StartLine == 1)
                {
                    statementInfo.SetLine(statementInfo.GetLine() + col);
                }

                statementInfo.SetColumn(offset);

                batchList.Add(statementInfo);
            }

            return batchList;
        }
        finally
        {
            sr.Dispose();
        }
    }
}
