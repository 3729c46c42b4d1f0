/*
 * Lists SQL Server data sources found by the client enumerator and wraps names between a looked-up
 * prefix and suffix.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

internal static class SqlServerDiscovery {
	public static IEnumerable<string> EnumerateServerNames() {
		return SqlClientFactory.Instance.CreateDataSourceEnumerator().GetDataSources().Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]);
	}
	/// <summary>
	/// Splits only at the first separator and wraps each side on its own, giving wrapped server,
	/// separator, wrapped instance; a name without a separator is wrapped whole.
	/// </summary>
	public static string QualifyInstanceName(string name) {
		int separatorIndex = name.IndexOf(StringLookup.GetString(-1399670158), System.StringComparison.Ordinal);
		if (separatorIndex != -1) {
			string serverPart = name.Substring(0, separatorIndex);
			string instancePart = name.Substring(separatorIndex + 1);
			return BracketName(serverPart) + StringLookup.GetString(-1399670158) + BracketName(instancePart);
		}
		return BracketName(name);
	}

	public static string BracketName(string name) {
		return StringLookup.GetString(-1399676872) + name + StringLookup.GetString(-1399676864);
	}
}
