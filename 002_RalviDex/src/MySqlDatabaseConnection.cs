/*
 * Adapts a MySqlConnection to the DataSource abstraction. Open2 and Close2 pass straight through.
 * The query methods run SQL built from StringLookup text, plus an identifier quoted by
 * IdentifierHelper where a name is passed. Commands use the connection as it is, so Open2 must
 * come first.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;

internal sealed class MySqlDatabaseConnection : DataSource
{
	private readonly MySqlConnection connection;

	public MySqlDatabaseConnection(MySqlConnection mySqlConnection)
	{
		if (mySqlConnection == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399679317));
		}
		connection = mySqlConnection;
	}

	public override void Open2()
	{
		connection.Open();
	}

	public override void Close2()
	{
		connection.Close();
	}

	public override IReadOnlyList<string> GetColumnNames()
	{
		List<string> names = new List<string>();
		using (MySqlCommand command = new MySqlCommand(StringLookup.GetString(-1399679298), connection))
		{
			DataTable table = new DataTable();
			table.Load(command.ExecuteReader());
			foreach (DataRow row in table.Rows)
			{
				// Only the first column of each row is read, and the cast throws if that value is
				// not a string.
				names.Add((string)row.ItemArray[0]);
			}
		}
		// List.Sort uses the default string comparer, which is culture-sensitive.
		names.Sort();
		return names;
	}

	public override IDataReader ExecuteReader(string name)
	{
		using MySqlCommand command = new MySqlCommand(StringLookup.GetString(-1399679288) + IdentifierHelper.QuoteIdentifier(name), connection);
		// The command is disposed on return while the caller owns the open reader; MySQL allows
		// one open reader per connection, so the caller must dispose it before the next query.
		return command.ExecuteReader();
	}

	public override int ExecuteNonQuery(string name)
	{
		using MySqlCommand command = new MySqlCommand(StringLookup.GetString(-1399679259) + IdentifierHelper.QuoteIdentifier(name), connection);
		DataTable table = new DataTable();
		table.Load(command.ExecuteReader());
		// Takes the first cell of the first row; an empty result throws IndexOutOfRangeException.
		object value = table.Rows[0].ItemArray[0];
		// Wider integer types are narrowed by cast, which in an unchecked context wraps, e.g.
		// 2147483648L becomes -2147483648. Any other type, DBNull included, returns 0.
		if (value is int)
		{
			return (int)value;
		}
		if (value is uint)
		{
			return (int)(uint)value;
		}
		if (value is long)
		{
			return (int)(long)value;
		}
		if (value is ulong)
		{
			return (int)(ulong)value;
		}
		return 0;
	}
}
