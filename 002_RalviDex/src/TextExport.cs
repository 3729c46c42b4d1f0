/*
 * Export helpers: DataRowsToText turns data rows into tab-separated text with a header line, and
 * two DateTime checks test for a time-of-day part and for the 1970-01-01 date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

internal static class TextExport
{
    /// <summary>
    /// Column names come from the first row's table and are used for every later row. With columns
    /// Id and Name and skipFirstColumn true, every line holds only Name. An empty sequence gives an
    /// empty string.
    /// </summary>
    public static string DataRowsToText(IEnumerable<DataRow> rows, bool skipFirstColumn)
    {
        var startIndex = skipFirstColumn ? 1 : 0;
        var sb = new StringBuilder();
        DataTable? table = null;
        foreach (var row in rows)
        {
            if (table == null)
            {
                table = row.Table;
                for (var i = startIndex; i < table.Columns.Count; i++)
                {
                    if (i != startIndex)
                        sb.Append('\t');
                    sb.Append(EscapeCsvField(table.Columns[i].ColumnName));
                    if (i == table.Columns.Count - 1)
                        sb.AppendLine();
                }
            }
            for (var i = startIndex; i < table.Columns.Count; i++)
            {
                if (i != startIndex)
                    sb.Append('\t');
                // DBNull becomes an empty field, and other non-string values use ToString.
                string value = (row[i] is string ? (string)row[i] : (row[i] is DBNull ? string.Empty : row[i].ToString()));
                sb.Append(EscapeCsvField(value));
                if (i == table.Columns.Count - 1)
                    sb.AppendLine();
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Ticks below one millisecond are ignored.
    /// </summary>
    public static bool HasTimePart(DateTime dateTime) => dateTime.Hour != 0 || dateTime.Minute != 0 || dateTime.Second != 0 || dateTime.Millisecond != 0;

    /// <summary>
    /// Only the date is compared; the time of day and Kind are ignored.
    /// </summary>
    public static bool IsNotUnixEpoch(DateTime dateTime) => dateTime.Year != 1970 || dateTime.Month != 1 || dateTime.Day != 1;

    private static string EscapeCsvField(string value)
    {
        // Quotes any field that holds a tab, a double quote, or any character at or below a space,
        // which covers spaces and line breaks; an empty field is left as it is.
        return value.Any(o => o == '\t' || o == '"' || o <= ' ') ? TextHelpers2.QuoteDouble(value) : value;
    }
}
