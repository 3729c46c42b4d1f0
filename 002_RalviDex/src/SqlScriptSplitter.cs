using System.Collections.Generic;

/// <summary>
/// Splits an SQL script file into translated statements for BatchRunner2's file run, as its
/// whole-text scan does: each statement is parsed, translated and handed on as it is found.
/// </summary>
internal sealed class SqlScriptSplitter : IFilterSource2
{
    public IList<ScanState> GetFilters(string text, ResultSetHandler handler)
    {
        List<ScanState> states = new List<ScanState>();
        FragmentParser fragmentParser = new FragmentParser();
        foreach (StatementInfo statement in new SqlStatementParser().ParseStatements(text))
        {
            BoundedSetting state = new BoundedSetting(statement.GetSourceText(), statement.GetOffset(), statement.GetLength(), statement.GetLine(), fragmentParser.ParseFragment(statement));
            states.Add(state);
            handler?.Invoke(state);
        }
        return states;
    }
}
