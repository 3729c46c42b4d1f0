/*
 * Writes rows as tab-separated text, one line per row, with a header of column names taken from
 * the first row's table. Column 0 can be left out. Fields that hold whitespace, control characters
 * or double quotes are wrapped in double quotes, with inner quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

public static class DataRowExporter
{
	public static string ExportRows(IEnumerable<DataRow> rows, bool skipFirstColumn)
	{
		int firstColumn = (!skipFirstColumn) ? 0 : 1;
		StringBuilder stringBuilder = new StringBuilder();
		DataTable dataTable = null;
		foreach (DataRow dataRow in rows)
		{
			// The header is written only once a row exists, so no rows yields an empty string.
			if (dataTable == null)
			{
				dataTable = dataRow.Table;
				for (int i = firstColumn; i < dataTable.Columns.Count; i++)
				{
					if (i != firstColumn)
					{
						stringBuilder.Append('\t');
					}
					stringBuilder.Append(DataRowExporter.QuoteIfNeeded(dataTable.Columns[i].ColumnName));
					if (i == dataTable.Columns.Count - 1)
					{
						stringBuilder.AppendLine();
					}
				}
			}
			for (int j = firstColumn; j < dataTable.Columns.Count; j++)
			{
				if (j != firstColumn)
				{
					stringBuilder.Append('\t');
				}
				string value;
				if (dataRow[j] is string)
				{
					value = (string)dataRow[j];
				}
				else if (dataRow[j] is DBNull)
				{
					value = string.Empty;
				}
				else
				{
					value = dataRow[j].ToString();
				}
				stringBuilder.Append(DataRowExporter.QuoteIfNeeded(value));
				if (j == dataTable.Columns.Count - 1)
				{
					stringBuilder.AppendLine();
				}
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Any char at or below space, or a quote, forces quoting: say "hi" becomes "say ""hi""".
	/// </summary>
	private static string QuoteIfNeeded(string text)
	{
		bool needsQuotes = false;
		foreach (char c in text)
		{
			if (c <= ' ' || c == '"')
			{
				needsQuotes = true;
				break;
			}
		}
		if (!needsQuotes)
		{
			return text;
		}
		return TextUtil.DoubleQuote(text);
	}
}
