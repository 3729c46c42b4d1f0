/*
 * Renders data rows as tab-separated text: a header of column names taken from the first row's
 * table, then one line per row, with column 0 left out on request. Cells containing whitespace,
 * control characters or a double quote are wrapped in double quotes, with inner quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

internal static class TabSeparatedWriter
{
	public static string BuildText(IEnumerable<DataRow> rows, bool skipFirstColumn)
	{
		int num = skipFirstColumn ? 1 : 0;
		StringBuilder stringBuilder = new StringBuilder();
		DataTable dataTable = null;
		foreach (DataRow dataRow in rows)
		{
			// The header is written once, from the first row's table, and every row is read by
			// that table's column count. With no rows the result is empty.
			if (dataTable == null)
			{
				dataTable = dataRow.Table;
				for (int i = num; i < dataTable.Columns.Count; i++)
				{
					if (i != num)
					{
						stringBuilder.Append('\t');
					}
					stringBuilder.Append(TabSeparatedWriter.QuoteIfNeeded(dataTable.Columns[i].ColumnName));
					if (i == dataTable.Columns.Count - 1)
					{
						stringBuilder.AppendLine();
					}
				}
			}
			for (int j = num; j < dataTable.Columns.Count; j++)
			{
				if (j != num)
				{
					stringBuilder.Append('\t');
				}
				string text;
				// Strings are used as they are, DBNull becomes an empty cell, and other values use
				// their own ToString.
				if (dataRow[j] is string)
				{
					text = (string)dataRow[j];
				}
				else if (dataRow[j] is DBNull)
				{
					text = string.Empty;
				}
				else
				{
					text = dataRow[j].ToString();
				}
				stringBuilder.Append(TabSeparatedWriter.QuoteIfNeeded(text));
				if (j == dataTable.Columns.Count - 1)
				{
					stringBuilder.AppendLine();
				}
			}
		}
		return stringBuilder.ToString();
	}

	private static string QuoteIfNeeded(string text)
	{
		bool flag = false;
		foreach (char c in text)
		{
			// Any character at or below space, such as tab or newline, forces quoting, so a cell
			// cannot split a line or a column: a b gives "a b".
			if (c <= ' ' || c == '"')
			{
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			return text;
		}
		return StringHelper.QuoteDouble(text);
	}
}
