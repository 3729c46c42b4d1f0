/*
 * Lists SQL Server names found on the network and wraps identifiers in brackets for use in T-SQL
 * text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Linq;

internal static class SqlServerInstances
{
	public static IEnumerable<string> GetServerNames()
	{
		// Takes the first column, ServerName, of each row from SqlDataSourceEnumerator, so
		// instance names are not included.
		return Enumerable.Select<DataRow, string>(Enumerable.Cast<DataRow>(SqlDataSourceEnumerator.Instance.GetDataSources().Rows), (DataRow row) => (string)row[0]);
	}

	public static string QuoteQualifiedName(string name)
	{
		// Splits at the first dot only: dbo.Orders gives [dbo].[Orders], and a.b.c gives
		// [a].[b.c].
		int num = name.IndexOf(".", System.StringComparison.Ordinal);
		if (num != -1)
		{
			string text = name.Substring(0, num);
			string text2 = name.Substring(num + 1);
			return SqlServerInstances.QuoteIdentifier(text) + "." + SqlServerInstances.QuoteIdentifier(text2);
		}
		return SqlServerInstances.QuoteIdentifier(name);
	}

	public static string QuoteIdentifier(string name)
	{
		// Closing brackets are doubled and null becomes empty: a]b gives [a]]b].
		return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
	}
}
