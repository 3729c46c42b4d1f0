/*
 * Lists data source names from SqlDataSourceEnumerator and quotes names in square brackets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Linq;

public static class SqlServerDiscovery
{
	public static IEnumerable<string> GetDataSourceNames()
	{
		// The sources are fetched when the method is called, and the names are projected lazily.
		return from DataRow row in SqlDataSourceEnumerator.Instance.GetDataSources().Rows.Cast<DataRow>()
		select (string)row[0];
	}

	public static string QuoteQualifiedName(string name)
	{
		// Splits only at the first dot, so "dbo.a.b" becomes "[dbo].[a.b]".
		int dotIndex = name.IndexOf(".", StringComparison.Ordinal);
		if (dotIndex != -1)
		{
			string schema = name.Substring(0, dotIndex);
			string objectName = name.Substring(dotIndex + 1);
			return SqlServerDiscovery.QuoteIdentifier(schema) + "." + SqlServerDiscovery.QuoteIdentifier(objectName);
		}
		return SqlServerDiscovery.QuoteIdentifier(name);
	}

	public static string QuoteIdentifier(string name)
	{
		// Closing brackets are doubled, so a]b becomes [a]]b].
		return "[" + name.Replace("]", "]]") + "]";
	}
}
