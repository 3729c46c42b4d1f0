using System;
using System.Text;

internal sealed class SourceTextSpan : IFilterSource2
{
    private string[] lines;

    public SourceTextSpan()
    {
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
