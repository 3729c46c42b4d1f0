using System;
using System.Text;

internal sealed class SourceTextSpan : IFilterSource2
{
    private string[] lines;

    public SourceTextSpan()
    {
    }

    /// <summary>
    /// Splits the script into its top-level statements, in source order, each with its text,
    /// offset and zero-based line and column; the handler, when given, gets each as it is added. A
    /// syntax error is raised as a PositionException with its zero-based line and column.
    /// </summary>
    public System.Collections.Generic.IList<ScanState> GetFilters(string title, ResultSetHandler handler)
    {
      lines = title.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
      Esprima.Ast.Script script;
      try
      {
        script = new Esprima.JavaScriptParser().ParseScript(title);
      }
      catch (Esprima.ParserException ex)
      {
        throw new PositionException(ex.Message, ex.Description, ex.LineNumber - 1, ex.Column - 1, ex);
      }
      System.Collections.Generic.List<ScanState> statements = new System.Collections.Generic.List<ScanState>();
      foreach (Esprima.Ast.Statement statement in script.Body)
      {
        // Esprima lines are one-based and its end column is exclusive.
        int startLine = statement.Location.Start.Line - 1;
        int startColumn = statement.Location.Start.Column;
        ScanState state = new ScanState(GetText(startLine, startColumn, statement.Location.End.Line - 1, statement.Location.End.Column - 1), GetOffset(startLine, startColumn), startLine, startColumn);
        statements.Add(state);
        if (handler != null)
          handler(state);
      }
      return statements;
    }

    /// <summary>
    /// Columns are inclusive at both ends: on one line, columns 2 to 4 give 3 characters. Lines
    /// between the first and last are kept whole.
    /// </summary>
    private string GetText(int startLine, int startColumn, int endLine, int endColumn)
    {
      if (startLine == endLine)
        return lines[startLine].Substring(startColumn, endColumn - startColumn + 1);
      StringBuilder builder = new StringBuilder();
      for (int index = startLine; index <= endLine; ++index)
      {
        if (index == startLine)
          StringBuilderExtensions.AppendTail(builder, lines[index], startColumn).AppendLine();
        else if (index == endLine)
          builder.Append(lines[index], 0, endColumn + 1);
        else
          builder.AppendLine(lines[index]);
      }
      return builder.ToString();
    }

    /// <summary>
    /// Assumes every earlier line ended with Environment.NewLine. With "\r\n", lines of length 5
    /// and 3 put line 2, column 1 at 5+2+3+2+1 = 13.
    /// </summary>
    private int GetOffset(int line, int column)
    {
      int offset = 0;
      for (int index = 0; index < line; ++index)
        offset += lines[index].Length + Environment.NewLine.Length;
      offset += column;
      return offset;
    }
}
